/*
 * Unit tests for pChar, a pointer into a char buffer. They cover conversion to and from strings,
 * reading up to a terminator, walking and writing through a shared buffer, and equality by buffer
 * and offset.
 */
using System;
using Xunit;

namespace Asm6 {
  public class pCharTests {
    [Fact]
    public void StringsGoInAndComeOut() {
      pChar p = pChar.FromString("ab");
      // FromString adds a terminating zero char, so two letters need a buffer of three.
      Assert.Equal(3, p.Buffer.Length);
      Assert.Equal("ab", p.ToString());
      Assert.Equal("ab", ((pChar)"ab").ToString());
      pChar c = new char[] { 'x', '\0' };
      Assert.Equal("x", c.ToString());
      Assert.Equal("", pChar.EmptyString.ToString());
      Assert.Equal("a", pChar.FromStringArray(new[] { "a" })[0].ToString());
    }

    [Fact]
    public void ToStringStopsAtTerminatorOrBufferEndAndIsNullOutOfRange() {
      Assert.Equal("ab", pChar.FromString("ab\0cd").ToString());
      pChar p = (pChar)"xy";
      Assert.Equal("xy", p.ToString());
      Assert.Equal("y", (p + 1).ToString());
      // Offset 2 is the end of "xy" and reads as empty. An offset past the end or before the start
      // reads as null instead.
      Assert.Equal("", (p + 2).ToString());
      Assert.Null((p + 3).ToString());
      Assert.Null((p - 1).ToString());
      Assert.Null(pChar.Null.ToString());
    }

    [Fact]
    public void FromStringArrayEndsInNullPointer() {
      pChar[] array = pChar.FromStringArray(new[] { "a", "b" });
      // Two strings give three entries, the last a null pointer marking the end. A null array
      // gives an empty one.
      Assert.Equal(3, array.Length);
      Assert.True(array[2].IsNull);
      Assert.Empty(pChar.FromStringArray(null));
    }

    [Fact]
    public void WalksAndWritesThroughSharedBuffer() {
      pChar p = pChar.FromString("abc");
      pChar q = p;
      q++;
      Assert.Equal('b', q.Value);
      Assert.Equal('a', q[-1]);
      Assert.Equal('c', (q + 1).Value);
      q--;
      Assert.Equal('a', q.Value);
      Assert.Equal('b', ((p + 2) - 1).Value);
      Assert.Equal(2, (p + 2) - p);
      // q is back at offset 0, so q[1] and r at offset 2 both write into the buffer p shares,
      // turning "abc" into "axy".
      q[1] = 'x';
      pChar r = q + 2;
      r.Value = 'y';
      Assert.Equal("axy", p.ToString());
    }

    [Fact]
    public void DistanceIsRefusedAcrossBuffers() {
      // Equal text in two separate buffers still counts as different buffers, so their distance is
      // refused.
      Assert.Throws<InvalidOperationException>(() => pChar.FromString("a") - pChar.FromString("a"));
    }

    [Fact]
    public void IdentityIsBufferAndOffset() {
      pChar p = pChar.FromString("ab");
      pChar q = p + 1;
      Assert.True(q - 1 == p);
      Assert.True(q != p);
      Assert.Equal(p.GetHashCode(), (q - 1).GetHashCode());
      Assert.True(pChar.FromString("ab") != p);
      Assert.True(pChar.Null.IsNull && !pChar.Null.IsSomething);
      Assert.True(p.IsSomething && !p.IsNull);
      Assert.True(q.IsValid && !(q + 2).IsValid && !(p - 1).IsValid);
      Assert.True(pChar.magicalPointer1 == pChar.magicalPointer1);
      Assert.True(pChar.magicalPointer1 != p && pChar.magicalPointer1 != pChar.Null);
    }

    [Fact]
    public void NullPlusOneIsNeitherNullNorSomething() {
      // Null + 1 fails all three checks, so IsNull and IsSomething are not opposites of each
      // other.
      pChar p = pChar.Null + 1;
      Assert.False(p.IsNull);
      Assert.False(p.IsSomething);
      Assert.False(p.IsValid);
    }
  }
}
