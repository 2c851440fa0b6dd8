// Stand-in for the C++ standard library's strings and allocators (std::wstring, std::string), reduced
// to a text pointer and a size, with the members that Module1 calls.
using System;

namespace std
{
  internal unsafe struct bx
  {
    internal char* text;
    internal ulong size;
  }

  internal unsafe struct bv
  {
    internal sbyte* text;
    internal ulong size;
  }

  internal struct ca
  {
  }

  internal struct bz
  {
  }
}

internal partial class Module1
{
  /// <summary>
  /// Makes the string empty. Its text is freed only when the string was built; otherwise it is taken as
  /// never having held any.
  /// </summary>
  internal static unsafe void _Tidy(std.bx* a, bool built, ulong newSize) => tidy(&a->text, &a->size, built);

  internal static unsafe void _Tidy(std.bv* a, bool built, ulong newSize) => tidy(&a->text, &a->size, built);

  private static unsafe void tidy<T>(T** text, ulong* size, bool built) where T : unmanaged
  {
    if (built)
      free(*text);
    *text = null;
    *size = 0UL;
  }

  /// <summary>
  /// Appends count characters of right from pos, or as many as it holds.
  /// </summary>
  internal static unsafe std.bx* append(std.bx* a, std.bx* right, ulong pos, ulong count) => append(a, right->text + pos, Math.Min(count, right->size - pos));

  internal static unsafe std.bx* append(std.bx* a, char* ptr, ulong count)
  {
    appendText(&a->text, &a->size, ptr, count);
    return a;
  }

  internal static unsafe std.bv* duq(std.bv* a, sbyte* ptr, ulong count)
  {
    appendText(&a->text, &a->size, ptr, count);
    return a;
  }

  private static unsafe void appendText<T>(T** text, ulong* size, T* ptr, ulong count) where T : unmanaged
  {
    T* joined = (T*) malloc((*size + count + 1UL) * (ulong) sizeof(T));
    memcpy(joined, *text, *size * (ulong) sizeof(T));
    memcpy(joined + *size, ptr, count * (ulong) sizeof(T));
    free(*text);
    *text = joined;
    *size += count;
    joined[*size] = default;
  }

  /// <summary>
  /// Ordinal compare of the string with a terminated text: below 0, 0 or above 0.
  /// </summary>
  internal static unsafe int compare(std.bv* a, sbyte* ptr)
  {
    ulong n = strlen(ptr);
    int order = memcmp(a->text, ptr, Math.Min(a->size, n));
    return order != 0 ? order : a->size.CompareTo(n);
  }

  internal static unsafe char* due(ulong count, long hint) => (char*) @new(count * 2UL);

  internal static unsafe sbyte* dus(ulong count, long hint) => (sbyte*) @new(count);

  /// <summary>
  /// FNV-1a over the bytes.
  /// </summary>
  internal static unsafe uint erm(byte* first, uint count)
  {
    uint hash = 2166136261U;
    for (uint i = 0U; i < count; i++)
      hash = (hash ^ first[i]) * 16777619U;
    return hash;
  }
}
