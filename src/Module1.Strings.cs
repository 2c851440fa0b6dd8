using System;
using System.Runtime.InteropServices;
using VidLib;

internal partial class Module1
{
  internal static unsafe void ehr(ck* a) => *a = default;

  internal static unsafe void eih(ck* a)
  {
    free(a->str.text);
    a->str = default;
  }

  internal static unsafe void daw(cf* a, cf* s) => assign(&a->text, &a->length, s->text, s->length);

  internal static unsafe void dtz(cd* a, cd* s) => assign(&a->text, &a->length, s->text, s->length);

  /// <summary>
  /// Inserts s's text at index place; -1, or any place past the end, appends it.
  /// </summary>
  internal static unsafe void eif(cf* a, cf* s, int place) => insert(&a->text, &a->length, s->text, s->length, place);

  internal static unsafe void eia(cd* a, cd* s, int place) => insert(&a->text, &a->length, s->text, s->length, place);

  /// <summary>
  /// The 0-terminated buffer. An empty string is given a buffer holding only the terminator.
  /// </summary>
  internal static unsafe char* eit(ck* a) => buffer(&a->str.text);

  internal static unsafe sbyte* ejg(ci* a) => buffer(&a->str.text);

  /// <summary>
  /// Index of the first occurrence of c's text, uint.MaxValue when it is absent.
  /// </summary>
  internal static unsafe uint elp(cf* a, char* c) => (uint) text(a).IndexOf(MemoryMarshal.CreateReadOnlySpanFromNullTerminated(c));

  internal static unsafe uint env(cd* a, sbyte* c) => (uint) text(a).IndexOf(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*) c));

  /// <summary>
  /// Ordinal compare of the text with c: below 0, 0 or above 0.
  /// </summary>
  internal static unsafe int els(cf* a, char* c) => text(a).SequenceCompareTo(MemoryMarshal.CreateReadOnlySpanFromNullTerminated(c));

  internal static unsafe int eny(cd* a, sbyte* c) => text(a).SequenceCompareTo(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*) c));

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool cxt(cf* a, cf* b) => text(a).SequenceEqual(text(b));

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool eic(cd* a, cd* b) => text(a).SequenceEqual(text(b));

  private static unsafe ReadOnlySpan<char> text(cf* a) => new ReadOnlySpan<char>(a->text, a->length);

  private static unsafe ReadOnlySpan<byte> text(cd* a) => new ReadOnlySpan<byte>(a->text, a->length);

  private static unsafe void assign<T>(T** text, int* length, T* s, int n) where T : unmanaged
  {
    T* old = *text;
    *text = null;
    *length = 0;
    insert(text, length, s, n, -1);
    free(old);
  }

  private static unsafe void insert<T>(T** text, int* length, T* s, int n, int place) where T : unmanaged
  {
    if (place < 0 || place > *length)
      place = *length;
    ulong size = (ulong) sizeof(T);
    T* joined = (T*) malloc((ulong) (*length + n + 1) * size);
    memcpy(joined, *text, (ulong) place * size);
    memcpy(joined + place, s, (ulong) n * size);
    memcpy(joined + place + n, *text + place, (ulong) (*length - place) * size);
    joined[*length + n] = default;
    free(*text);
    *text = joined;
    *length += n;
  }

  private static unsafe T* buffer<T>(T** text) where T : unmanaged
  {
    if (*text == null)
      *text = (T*) NativeMemory.AllocZeroed((nuint) sizeof(T));
    return *text;
  }
}
