namespace Asm6 {
  /// <summary>
  /// The kind of a symbol-table entry.
  /// </summary>
  public enum labeltypes {
    /// <summary>A name for an address or number, held in value.</summary>
    LABEL,
    /// <summary>A reserved word, whose func or opcodes does the work.</summary>
    RESERVED
  }
}
