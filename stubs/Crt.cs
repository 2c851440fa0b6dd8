// Stand-in for the C runtime (msvcrt and the C++/CLI startup helpers): the allocation, memory, string,
// character and formatting functions that Module1 calls, written over .NET.
using System;
using System.Runtime.InteropServices;
using System.Text;

internal partial class Module1
{
  internal static unsafe void* malloc(ulong size) => NativeMemory.Alloc((nuint) size);

  internal static unsafe void free(void* p) => NativeMemory.Free(p);

  internal static unsafe void* @new(ulong size) => malloc(size);

  internal static unsafe void delete(void* p) => free(p);

  internal static unsafe int memcmp(void* a, void* b, ulong n) => Math.Sign(new ReadOnlySpan<byte>(a, (int) n).SequenceCompareTo(new ReadOnlySpan<byte>(b, (int) n)));

  internal static unsafe void* memmove(void* dst, void* src, ulong n)
  {
    Buffer.MemoryCopy(src, dst, n, n);
    return dst;
  }

  internal static unsafe void* memcpy(void* dst, void* src, ulong n) => memmove(dst, src, n);

  /// <summary>
  /// Returns 0, 22 (EINVAL) for a null destination or source, or 34 (ERANGE) when n bytes do not fit.
  /// The destination is cleared on failure.
  /// </summary>
  internal static unsafe int memcpy_s(void* dst, ulong dstSize, void* src, ulong n)
  {
    if (n == 0UL)
      return 0;
    if (dst == null)
      return 22;
    if (src != null && n <= dstSize)
    {
      memcpy(dst, src, n);
      return 0;
    }
    NativeMemory.Clear(dst, (nuint) dstSize);
    return src == null ? 22 : 34;
  }

  internal static unsafe ulong strlen(sbyte* s) => (ulong) MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*) s).Length;

  internal static unsafe ulong wcslen(char* s) => (ulong) MemoryMarshal.CreateReadOnlySpanFromNullTerminated(s).Length;

  internal static unsafe char* wcschr(char* s, char c)
  {
    for (; ; s++)
    {
      if (*s == c)
        return s;
      if (*s == '\0')
        return null;
    }
  }

  /// <summary>
  /// strchr: the terminator itself can be found.
  /// </summary>
  internal static unsafe sbyte* fss(sbyte* s, int c)
  {
    for (; ; s++)
    {
      if (*s == (sbyte) c)
        return s;
      if (*s == 0)
        return null;
    }
  }

  internal static int tolower(int c) => c >= 'A' && c <= 'Z' ? c + 32 : c;

  internal static ushort towlower(ushort c) => char.ToLowerInvariant((char) c);

  internal static int isalpha(int c) => (c | 32) >= 'a' && (c | 32) <= 'z' ? 1 : 0;

  internal static int isdigit(int c) => c >= '0' && c <= '9' ? 1 : 0;

  internal static unsafe int _atexit_m(delegate*<void> fn)
  {
    IntPtr f = (IntPtr) fn;
    AppDomain.CurrentDomain.ProcessExit += (sender, e) => ((delegate*<void>) f)();
    return 0;
  }

  internal static unsafe void ___CxxCallUnwindDelDtor(delegate*<void*, void> fn, void* p) => fn(p);

  internal static unsafe int c99_vsnprintfA(sbyte* s, ulong count, sbyte* format, sbyte* argptr) => vsnprintf(s, count, format, argptr, false);

  internal static unsafe int c99_vsnprintfW(char* s, ulong count, char* format, sbyte* argptr) => vsnprintf(s, count, format, argptr, true);

  private static unsafe char vchar(void* s, int i, bool wide) => wide ? ((char*) s)[i] : (char) ((byte*) s)[i];

  /// <summary>
  /// C99 vsnprintf over a Windows x64 va_list, where each argument takes an 8-byte slot. Knows %d %i %u
  /// %x %c %s and %%. Writes at most count-1 characters and a terminator, and returns the length of the
  /// whole text.
  /// </summary>
  private static unsafe int vsnprintf(void* s, ulong count, void* format, sbyte* argptr, bool wide)
  {
    StringBuilder text = new StringBuilder();
    for (int i = 0; vchar(format, i, wide) != '\0'; i++)
    {
      char c = vchar(format, i, wide);
      if (c != '%' || vchar(format, i + 1, wide) == '\0')
      {
        text.Append(c);
        continue;
      }
      c = vchar(format, ++i, wide);
      if ("diuxcs".IndexOf(c) < 0)
      {
        text.Append(c == '%' ? "%" : "%" + c);
        continue;
      }
      long slot = *(long*) argptr;
      argptr += 8;
      switch (c)
      {
        case 'd':
        case 'i':
          text.Append((int) slot);
          break;
        case 'u':
          text.Append((uint) slot);
          break;
        case 'x':
          text.Append(((uint) slot).ToString("x"));
          break;
        case 'c':
          text.Append(wide ? (char) slot : (char) (byte) slot);
          break;
        case 's':
          if (slot == 0L)
            text.Append("(null)");
          for (int j = 0; slot != 0L && vchar((void*) slot, j, wide) != '\0'; j++)
            text.Append(vchar((void*) slot, j, wide));
          break;
      }
    }
    for (int i = 0; (ulong) i < count; i++)
    {
      char c = (ulong) i + 1UL == count || i == text.Length ? '\0' : text[i];
      if (wide)
        ((char*) s)[i] = c;
      else
        ((byte*) s)[i] = (byte) c;
      if (c == '\0')
        break;
    }
    return text.Length;
  }
}
