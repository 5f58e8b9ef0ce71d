namespace Asm6 {
  /// <summary>
  /// Holds the types that a reserved word's symbol-table entry carries.
  /// </summary>
  public class Assembler {
    /// <summary>
    /// Handles a reserved word: reads the operand text at next and moves next past what it used.
    /// </summary>
    public delegate void InstructionFunction(Label label, ref pChar next);

    /// <summary>
    /// One entry of an instruction's opcode list.
    /// </summary>
    public struct Opcode {
      public byte code;
    }
  }
}
