/*
 * Tests Module1's string helpers on several string records: assign, append, copy and compare on
 * std strings; insert, find and compare on wide and narrow strings; text comparison on ATL
 * strings; and character helpers. Wide and Narrow point a default source record at pinned text and
 * append it to an empty result, and the other tests start from those results.
 */
using VidLib;

public unsafe class StringTests
{
  internal static ck Wide(string s)
  {
    ck result = default, source = default;
    fixed (char* p = s)
    {
      // The source takes the pinned characters of s together with their count; AppendWide fills
      // the result inside the fixed block, while the pointer is still valid.
      source.str.text = p;
      source.str.length = s.Length;
      Module1.AppendWide(&result, &source);
    }
    return result;
  }

  internal static ci Narrow(string s)
  {
    ci result = default, source = default;
    // Encoding.ASCII turns non-ASCII characters into '?', so Narrow reproduces ASCII input only.
    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(s);
    fixed (byte* p = bytes)
    {
      source.str.text = (sbyte*) p;
      source.str.length = bytes.Length;
      Module1.AppendNarrow(&result, &source);
    }
    return result;
  }

  [Fact]
  public void StandardStringsAssignAppendCopyAndCompare()
  {
    std.bx s = default, copy = default;
    fixed (char* old = "old", text = "new", tail = "er")
    {
      // Assigning twice checks that the second assignment replaces the first text instead of
      // appending to it.
      Module1.AssignString(&s, old);
      Module1.AssignString(&s, text);
      Assert.Equal("new", new string(s.text, 0, (int) s.size));
      Module1.AppendString(&s, tail);
    }
    Assert.Equal("newer", new string(s.text, 0, (int) s.size));
    Module1.dtf(&copy, &s);
    Assert.Equal("newer", new string(copy.text, 0, (int) copy.size));

    std.bv n = default;
    fixed (byte* abc = "abc\0"u8, abd = "abd\0"u8)
    {
      // For the same text, dtk reports a match and dth a mismatch; the two results reverse for
      // abd.
      Module1.duj(&n, (sbyte*) abc);
      Assert.True(Module1.dtk(&n, (sbyte*) abc));
      Assert.False(Module1.dth(&n, (sbyte*) abc));
      Assert.False(Module1.dtk(&n, (sbyte*) abd));
      Assert.True(Module1.dth(&n, (sbyte*) abd));
    }
  }

  [Fact]
  public void VidLibStringsInsertFindAndCompare()
  {
    ck s = Wide("abcd"), xy = Wide("XY");
    // Inserting XY at index 2 turns abcd into abXYcd.
    Module1.ConcatWide(&s, &xy, 2);
    Assert.Equal("abXYcd", new string(Module1.GetWideBuffer(&s)));
    Module1.AppendWide(&s, &xy);
    Assert.Equal("abXYcdXY", new string(Module1.GetWideBuffer(&s)));
    fixed (char* cd = "cd", zz = "zz", abz = "abz", a = "a")
    {
      // WideFind returns the first match index, 4 for cd in abXYcdXY, and uint.MaxValue when there
      // is no match.
      Assert.Equal(4U, Module1.WideFind(&s, cd));
      Assert.Equal(uint.MaxValue, Module1.WideFind(&s, zz));
      Assert.True(Module1.WideCompare(&s, abz) < 0);
      Assert.True(Module1.WideCompare(&s, a) > 0);
    }
    ck same = Wide("abXYcdXY");
    // der reports equal text; cwp, called through the cf view, returns false for equal text and
    // true for different text.
    Assert.True(Module1.der(&s, &same));
    Assert.False(Module1.cwp((cf*) &s, (cf*) &same));
    Assert.True(Module1.cwp((cf*) &s, (cf*) &xy));
    // dax with itself as the source returns its own address and leaves the text unchanged.
    Assert.True(Module1.dax(&s, &s) == &s);
    Assert.Equal("abXYcdXY", new string(Module1.GetWideBuffer(&s)));

    ci n = Narrow("ab"), c = Narrow("cd"), equal = Narrow("abcd");
    Module1.AppendNarrow(&n, &c);
    Assert.Equal("abcd", new string(Module1.GetNarrowBuffer(&n)));
    fixed (byte* bc = "bc\0"u8, x = "x\0"u8, abc = "abc\0"u8)
    {
      // NarrowFind returns 1 for bc in abcd and uint.MaxValue when there is no match.
      Assert.Equal(1U, Module1.NarrowFind(&n, (sbyte*) bc));
      Assert.Equal(uint.MaxValue, Module1.NarrowFind(&n, (sbyte*) x));
      Assert.True(Module1.NarrowCompare(&n, (sbyte*) x) < 0);
      Assert.True(Module1.NarrowCompare(&n, (sbyte*) abc) > 0);
    }
    Assert.False(Module1.NotEqualNarrow(&n, &equal));
    Assert.True(Module1.NotEqualNarrow(&n, &c));
  }

  [Fact]
  public void AtlStringsAndApplicationCodesCompareByText()
  {
    ATL.bu empty = default, text = default, other = default;
    fixed (char* none = "", abc = "abc", abd = "abd")
    {
      // An empty record equals the empty string, and dvx compares records by their text, so two
      // empty records compare equal.
      Assert.True(Module1.StringEquals(&empty, none));
      text.str.text = abc;
      other.str.text = abd;
      Assert.True(Module1.StringEquals(&text, abc));
      Assert.False(Module1.StringEquals(&text, abd));
      Assert.True(Module1.dvx(&text, &text));
      Assert.False(Module1.dvx(&text, &other));
      Assert.True(Module1.dvx(&empty, &empty));
    }

    NP16License.ApplicationCode* code = (NP16License.ApplicationCode*) Module1.@new(16);
    // On a fresh 16-byte allocation, duz and dzh both return the same pointer.
    Assert.True(Module1.duz(code) == code);
    Assert.True(Module1.dzh(code, 1U) == code);
  }

  [Fact]
  public void CharactersLowerAndHostCharacters()
  {
    Assert.Equal((sbyte) 'a', Module1.ToLowerNarrow('A'));
    // Besides ASCII letters, ToLowerNarrow maps -64 to -32 and leaves '7' unchanged.
    Assert.Equal((sbyte) -32, Module1.ToLowerNarrow(-64));
    Assert.Equal((sbyte) '7', Module1.ToLowerNarrow('7'));
    Assert.Equal('ä', Module1.ToLowerWide('Ä'));
    // Letters, digits, '-', '.' and ':' count as host characters; '_', space and '/' do not.
    foreach (char c in "host-1.example:80")
      Assert.Equal(1, Module1.IsHostChar(null, (sbyte) c));
    foreach (char c in "_ /")
      Assert.Equal(0, Module1.IsHostChar(null, (sbyte) c));
    Assert.True(Module1.FindWideChar(null, 'a') == null);
  }
}
