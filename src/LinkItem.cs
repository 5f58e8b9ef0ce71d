/*
 * A singly linked node that owns a char buffer viewed through pChar; MagicalPointer1 is one shared
 * instance, distinct by reference from every other node.
 */
namespace Asm6 {
  public class LinkItem {
    public LinkItem next;
    public pChar buffer;

    public LinkItem(int bufferSize) {
      this.buffer = new pChar(new char[bufferSize], 0);
    }

    public LinkItem(pChar buffer) {
      this.buffer = buffer;
    }
    public static readonly LinkItem MagicalPointer1 = new LinkItem(1);
  }
}
