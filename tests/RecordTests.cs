/*
 * Exercises Module1's record helpers through raw pointers: picking the median of three records,
 * integer ordering, interface hashing, building and tearing down records in place, and memory
 * moves with size-checked copies. Inputs are filled with marker bytes first, so any empty or null
 * result has to come from the call under test.
 */
using System.Runtime.InteropServices;
using VidLib;

public unsafe class RecordTests
{
  [Fact]
  public void MedianOfThreePicksTheMiddleRecordInEveryOrder()
  {
    // Only the first byte of each record is set, to 1, 2 and 3, so r[1] holds the middle key.
    hv* r = stackalloc hv[3];
    for (int i = 0; i < 3; i++)
      *(byte*) &r[i] = (byte) (i + 1);
    int[][] orders = { new[] { 0, 1, 2 }, new[] { 0, 2, 1 }, new[] { 1, 0, 2 }, new[] { 1, 2, 0 }, new[] { 2, 0, 1 }, new[] { 2, 1, 0 } };
    foreach (int[] o in orders)
    {
      // Every permutation of argument order must return the address of r[1], so the median is
      // tested in each position; czl's extra leading argument is passed as null.
      Assert.True(Module1.czi(&r[o[0]], &r[o[1]], &r[o[2]]) == &r[1]);
      Assert.True(Module1.czl(null, &r[o[0]], &r[o[1]], &r[o[2]]) == &r[1]);
    }
  }

  [Fact]
  public void IntOrderAndNetInterfaceHashFollowTheirComparers()
  {
    int one = 1, big = 256;
    // For 1 against 256 the helpers give these results: CompareInt returns -1, IsLessInt returns
    // false and IsLessIntBy returns true.
    Assert.Equal(-1, Module1.CompareInt(&one, &big));
    Assert.False(Module1.IsLessInt(&one, &big));
    Assert.True(Module1.IsLessIntBy(null, &one, &big));

    NetInterface a = default, b = default;
    // Both interfaces start zeroed and get the same Address, so their hashes match and they
    // compare equal.
    a.Address = b.Address = 0x0100007FU;
    Assert.Equal(Module1.HashNetInterface(&a), Module1.HashNetInterface(&b));
    Assert.True(Module1.IsEqualNetInterfaceBy(null, &a, &b));
    ((byte*) &b)[100] = 1;
    // Changing one byte at offset 100 of b must change both the hash and the equality result, so
    // both read bytes beyond Address.
    Assert.NotEqual(Module1.HashNetInterface(&a), Module1.HashNetInterface(&b));
    Assert.False(Module1.IsEqualNetInterfaceBy(null, &a, &b));
  }

  [Fact]
  public void RecordsAreBuiltAndTornDownInPlace()
  {
    je.Pair* pair = (je.Pair*) Module1.@new((ulong) sizeof(je.Pair));
    // Because of the 0xAB fill, an empty string after dfz can only come from dfz itself.
    NativeMemory.Fill(pair, (nuint) sizeof(je.Pair), 0xAB);
    Module1.dfz(pair);
    Assert.Equal("", new string(Module1.eit((ck*) pair)));
    ck source = StringTests.Wide("key");
    Module1.AppendWide((ck*) pair, &source);
    Assert.Equal("key", new string(Module1.eit((ck*) pair)));
    Module1.dgb(pair, 1U);

    ck key;
    // The 0xCD fill over 48 bytes means the empty buffer after drr can only come from drr.
    NativeMemory.Fill(&key, 48, 0xCD);
    Module1.drr(&key);
    Assert.Equal("", new string(Module1.GetWideBuffer(&key)));

    NP16License.ApplicationCode code;
    // dyt must leave a null text pointer even though the record started as 0xEF bytes, dys must
    // null the pointer after it held a 2-byte allocation, and dyt must accept a null record.
    NativeMemory.Fill(&code, 16, 0xEF);
    Module1.dyt(&code);
    Assert.True(code.code.str.text == null);
    code.code.str.text = (char*) Module1.@new(2);
    Module1.dys(&code);
    Assert.True(code.code.str.text == null);
    Module1.dyt(null);
  }

  [Fact]
  public void MemoryMovesAndCheckedCopies()
  {
    char* text = stackalloc char[6] { 'a', 'b', 'c', 'd', 'e', 'f' };
    // This is an overlapping move one character to the right, so abcdef becomes aabcde; each
    // source character is read before it is overwritten.
    Module1.wmemmove(text + 1, text, 5);
    Assert.Equal("aabcde", new string(text, 0, 6));

    long* copy = stackalloc long[2] { 0x0102030405060708L, 0L };
    // With 4 as the second argument and 8 as the fourth, dhh throws CInvalidArgException; with
    // both set to 8 it copies copy[0] into copy[1].
    Assert.Throws<CInvalidArgException>(() => Module1.dhh(copy + 1, 4, copy, 8));
    Module1.dhh(copy + 1, 8, copy, 8);
    Assert.Equal(copy[0], copy[1]);
  }
}
