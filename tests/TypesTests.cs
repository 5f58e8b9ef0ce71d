/*
 * Unit tests for ArrayPointer, the exception types, a reserved-word Label with a handler, and
 * LinkItem. Each Fact builds its own values, so the tests share no state and can run in any order.
 */
using System;
using Xunit;

namespace Asm6 {
  public class TypesTests {
    [Fact]
    public void ArrayPointerWalksIndexesAndComparesLikePChar() {
      int[] data = { 1, 2, 3 };
      // The array converts to a pointer at index 0. q++ below moves q to index 1 without moving p.
      ArrayPointer<int> p = data;
      ArrayPointer<int> q = p;
      q++;
      Assert.Equal(2, q.Value);
      Assert.Equal(1, q[-1]);
      // q sits at index 1, so q[1] writes index 2, which p + 2 reads back.
      q[1] = 9;
      Assert.Equal(9, (p + 2).Value);
      q--;
      Assert.True(q == p && (p + 2) - 1 != p);
      Assert.Equal(p.GetHashCode(), new ArrayPointer<int>(data, 0).GetHashCode());
      // Equality needs the same array, not equal contents, so a fresh array of three never matches
      // p.
      Assert.True(new ArrayPointer<int>(new int[3]) != p);
      Assert.True(ArrayPointer<int>.Null.IsNull && !(ArrayPointer<int>.Null + 1).IsNull);
      // Index 3 is one past the end of a three-element array, so p + 3 can be formed but is not
      // valid.
      Assert.True(p.IsValid && !(p + 3).IsValid && !ArrayPointer<int>.Null.IsValid);
    }

    [Fact]
    public void OneCatchTakesEveryAssemblerError() {
      Exception inner = new Exception("inner");
      Exception[] errors = {
        new Asm6Exception(), new ClibException(), new ClibFileException(),
        new ClibException("given", inner), new ClibFileException("given")
      };
      Assert.Contains("ASM6", errors[0].Message);
      Assert.Contains("C library", errors[1].Message);
      Assert.Contains("FILE", errors[2].Message);
      Assert.Same(inner, errors[3].InnerException);
      // All five errors, both Clib kinds included, are caught by a single catch of Asm6Exception.
      foreach (Exception error in errors) {
        try {
          throw error;
        } catch (Asm6Exception caught) {
          Assert.Same(error, caught);
        }
      }
      Assert.Equal("given", errors[4].Message);
    }

    [Fact]
    public void ReservedWordHandlerMovesPointerPastItsOperand() {
      LinkItem line = new LinkItem(pChar.FromString("lda #1 ; load"));
      Label lda = new Label {
        name = pChar.FromString("lda"), type = labeltypes.RESERVED, line = line,
        opcodes = new[] { new Assembler.Opcode { code = 0xA9 } },
        func = (Label label, ref pChar next) => {
          // The handler advances next to the next space. Starting at offset 4 of "lda #1 ; load",
          // it steps over "#1" and stops at offset 6.
          while (next.Value != ' ')
            next++;
        }
      };
      Label start = new Label { name = pChar.FromString("start"), type = labeltypes.LABEL, value = 0x8000, link = lda };
      pChar operand = line.buffer + 4;
      start.link.func(start.link, ref operand);
      Assert.Equal(6, operand - line.buffer);
      Assert.Equal(" ; load", operand.ToString());
      Assert.Equal(0xA9, start.link.opcodes[0].code);
      Assert.Same(line, start.link.line);
      Assert.Null(start.link.link);
    }

    [Fact]
    public void LinkItemsHoldZeroedOrGivenBuffersAndChain() {
      // A size-only LinkItem gets four zero chars, so its text reads as empty at once.
      LinkItem first = new LinkItem(4);
      Assert.Equal(new char[4], first.buffer.Buffer);
      Assert.Equal("", first.buffer.ToString());
      pChar text = pChar.FromString("nop");
      first.next = new LinkItem(text);
      Assert.True(first.next.buffer == text);
      Assert.Null(first.next.next);
      Assert.Same(LinkItem.MagicalPointer1, LinkItem.MagicalPointer1);
      Assert.NotSame(LinkItem.MagicalPointer1, first);
    }
  }
}
