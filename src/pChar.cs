/*
 * Emulates a C char pointer: a char array plus an offset, with pointer arithmetic, NUL-terminated
 * string conversion and null checks. Conversions from strings append a trailing NUL so that
 * ToString can stop at it. Equality and subtraction rely on the array reference, so two pointers
 * relate only when they share one buffer.
 */
using System;

namespace Asm6 {
  public struct pChar {
    private readonly char[] array;
    private readonly int index;

    public static readonly pChar EmptyString, Null;

    public pChar(char[] data, int index) {
      this.array = data;
      this.index = index;
    }

    public pChar(char[] data) {
      this.array = data;
      this.index = 0;
    }

    public char Value {
      get {
        return this.array[this.index];
      }
      set {
        this.array[this.index] = value;
      }
    }

    public char[] Buffer {
      get {
        return this.array;
      }
    }

    public int Index {
      get {
        return this.index;
      }
    }

    public char this[int i] {
      get {
        return this.array[i + this.index];
      }
      set {
        this.array[i + this.index] = value;
      }
    }

    public static pChar FromString(string data) {
      if (data == null)
        return Null;
      // One extra slot is left as '\0', so "ab" becomes ['a','b','\0'] and ToString stops after
      // two chars.
      char[] array = new char[data.Length + 1];
      data.CopyTo(0, array, 0, data.Length);
      return new pChar(array);
    }

    public static pChar[] FromStringArray(string[] data) {
      if (data == null)
        return new pChar[0];
      // The extra final element stays default, which is the same as Null, marking the end of the
      // array like a NULL-terminated C array.
      pChar[] rtn = new pChar[data.Length + 1];
      for (int i = 0; i < data.Length; i++)
        rtn[i] = pChar.FromString(data[i]);
      return rtn;
    }

    static pChar() {
      pChar.EmptyString = new pChar(new char[1] { '\0' });
      pChar.magicalPointerString = "!Magic values stored in pointers sounds like a bad idea to me!".ToCharArray();
      pChar.magicalPointer1 = new pChar(pChar.magicalPointerString, 1);
    }

    #region Casting
    public static implicit operator pChar(char[] buffer) {
      return new pChar(buffer);
    }

    /// <summary>
    /// Unlike FromString, this adds no trailing NUL, so ToString reads up to the end of the array
    /// instead.
    /// </summary>
    public static explicit operator pChar(string buffer) {
      return new pChar(buffer.ToCharArray());
    }
    #endregion
    #region Math
    public static pChar operator ++(pChar value) {
      return new pChar(value.array, value.index + 1);
    }

    public static pChar operator --(pChar value) {
      return new pChar(value.array, value.index - 1);
    }

    public static pChar operator +(pChar value, int amount) {
      return new pChar(value.array, value.index + amount);
    }

    public static pChar operator -(pChar value, int amount) {
      return new pChar(value.array, value.index - amount);
    }

    /// <summary>
    /// Yields the distance in chars; for example, index 7 minus index 2 gives 5. Pointers into
    /// different buffers are refused rather than given a meaningless count.
    /// </summary>
    public static int operator -(pChar value, pChar value2) {
      if (value.Buffer != value2.Buffer)
        throw new InvalidOperationException(
          "Can not perform arithmetic between two pointers that reference different buffers.");
      return value.index - value2.index;
    }

    public override int GetHashCode() {
      return (this.Buffer?.GetHashCode() ?? 0) ^ this.index.GetHashCode();
    }

    public static bool operator ==(pChar a, pChar b) {
      return (a.array == b.array && a.index == b.index);
    }

    public static bool operator !=(pChar a, pChar b) {
      return !(a == b);
    }
    #endregion
    #region Utility
    public bool IsNull {
      get {
        return (this.array == null && this.index == 0);
      }
    }

    /// <summary>
    /// Weaker than IsValid: any non-null array counts, whatever the offset.
    /// </summary>
    public bool IsSomething {
      get {
        return (this.array != null);
      }
    }

    public bool IsValid {
      get {
        return (this.array != null && this.index >= 0 && this.index < this.array.Length);
      }
    }

    public override string ToString() {
      if (this.array == null)
        return null;
      // An offset equal to the length is still accepted and yields an empty string, since IndexOf
      // finds nothing and the remaining length is zero.
      if (this.index < 0 || this.index > this.array.Length)
        // Out of range
        return null;
      // Reads up to the first '\0' at or after the offset, or to the end of the array if there is
      // none.
      int end = Array.IndexOf<char>(this.Buffer, '\0', this.Index);
      if (end < 0)
        return new string(this.Buffer, this.Index, this.Buffer.Length - this.Index);
      else
        return new string(this.Buffer, this.Index, end - this.Index);
    }
    #endregion

    #region MagicPointers
    static char[] magicalPointerString;
    /// <summary>
    /// Points one char into a private shared buffer, giving a value that no other array-based
    /// pointer can equal.
    /// </summary>
    public static pChar magicalPointer1;
    #endregion
  }
}
