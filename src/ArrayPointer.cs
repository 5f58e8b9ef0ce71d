/*
 * Wraps an array and an offset into it as a value type, so code can move a position with ++, --
 * and integer arithmetic and read or write elements relative to that position, much like a C
 * pointer. Every arithmetic operator returns a new value that shares the same array and never
 * resizes it.
 */
using System;

namespace Asm6 {
  internal struct ArrayPointer<T> {
    private T[] array;
    private int index;

    /// <summary>
    /// The default value has a null array and index 0, which is exactly the state IsNull reports.
    /// </summary>
    public static readonly ArrayPointer<T> Null;

    public int Index {
      get {
        return this.index;
      }
    }

    public T[] Buffer {
      get {
        return this.array;
      }
    }

    public ArrayPointer(T[] data, int index) {
      this.array = data;
      this.index = index;
    }
    public ArrayPointer(T[] data) {
      this.array = data;
      this.index = 0;
    }

    public T Value {
      get {
        return this.array[this.index];
      }
      set {
        this.array[this.index] = value;
      }
    }

    /// <summary>
    /// Indexes relative to the offset: with index 3, this[2] touches array[5] and this[-1] touches
    /// array[2]. A sum outside the array throws from the array access.
    /// </summary>
    public T this[int i] {
      get {
        return this.array[i + this.index];
      }
      set {
        this.array[i + this.index] = value;
      }
    }

    public override int GetHashCode() {
      return (this.array?.GetHashCode() ?? 0) ^ this.index.GetHashCode();
    }

    #region Casting
    public static implicit operator ArrayPointer<T>(T[] buffer) {
      return new ArrayPointer<T>(buffer);
    }
    #endregion
    #region Math
    public static ArrayPointer<T> operator ++(ArrayPointer<T> value) {
      return new ArrayPointer<T>(value.array, value.index + 1);
    }

    public static ArrayPointer<T> operator --(ArrayPointer<T> value) {
      return new ArrayPointer<T>(value.array, value.index - 1);
    }

    public static ArrayPointer<T> operator +(ArrayPointer<T> value, int amount) {
      return new ArrayPointer<T>(value.array, value.index + amount);
    }

    public static ArrayPointer<T> operator -(ArrayPointer<T> value, int amount) {
      return new ArrayPointer<T>(value.array, value.index - amount);
    }

    /// <summary>
    /// Two values are equal only when they refer to the same array instance at the same offset;
    /// element contents are never compared.
    /// </summary>
    public static bool operator ==(ArrayPointer<T> a, ArrayPointer<T> b) {
      return (a.array == b.array && a.index == b.index);
    }

    public static bool operator !=(ArrayPointer<T> a, ArrayPointer<T> b) {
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
    /// True only when Value can be read or written without an index error.
    /// </summary>
    public bool IsValid {
      get {
        return (this.array != null && this.index >= 0 && this.index < this.array.Length);
      }
    }
    #endregion
  }
}
