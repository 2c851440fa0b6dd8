// Stand-in for ATL's CString (CStringT over CSimpleStringT): a record holding its wide text, with the
// members that Module1 calls.
using System;
using System.Runtime.InteropServices;

namespace ATL
{
  internal unsafe struct bw
  {
    internal char* text;
  }

  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct bu
  {
    internal bw str;
  }
}

internal partial class Module1
{
  private static readonly unsafe char* emptyText = (char*) NativeMemory.AllocZeroed(2);

  /// <summary>
  /// Makes the string empty without releasing anything: the record is being built.
  /// </summary>
  internal static unsafe void fbn(ATL.bu* a) => a->str.text = null;

  internal static unsafe void fcq(ATL.bu* a)
  {
    free(a->str.text);
    a->str.text = null;
  }

  /// <summary>
  /// Ordinal compare of the string's text with psz: below 0, 0 or above 0.
  /// </summary>
  internal static unsafe int Compare(ATL.bu* a, char* psz) => Math.Sign(MemoryMarshal.CreateReadOnlySpanFromNullTerminated(GetString(&a->str)).SequenceCompareTo(MemoryMarshal.CreateReadOnlySpanFromNullTerminated(psz)));

  internal static unsafe char* GetString(ATL.bw* a) => a->text != null ? a->text : emptyText;
}
