/*
 * A plain data record for a named label; instances can be chained through the link field.
 */
namespace Asm6 {
  public class Label {
    public pChar name;
    public int value;
    public LinkItem line;
    public labeltypes type;
    public bool used;
    public int pass, scope;
    public Label link;
    public Assembler.InstructionFunction func;
    public Assembler.Opcode[] opcodes;
  }
}
