/*
 * Reads the file named by the first argument one line at a time and appends each line to a chain
 * through next. Tail variables let each append skip walking the chain. Labels are chained the same
 * way through link, and both chains are then printed in file order.
 */
#:project ../src/Asm6.csproj
#:property Nullable=disable
// Keeps a source file's lines as LinkItems, makes a Label for each "name:" line, and prints both.
using System;
using System.IO;
using System.Linq;
using Asm6;

if (args.Length < 1) {
  Console.WriteLine("usage: dotnet run example/Example.cs <source-file>");
  return 1;
}
LinkItem firstLine = null, lastLine = null;
Label firstLabel = null, lastLabel = null;
int number = 0;
foreach (string text in File.ReadLines(args[0])) {
  LinkItem line = new LinkItem(pChar.FromString(text));
  if (lastLine == null) firstLine = line; else lastLine.next = line;
  lastLine = line;
  number++;
  int colon = text.IndexOf(':');
  // colon > 0 rejects a line that starts with a colon. Because number is already counted, "loop:
  // dex" on the third line gives label loop = 3, while "a b:" is skipped because of its space.
  if (colon > 0 && text.Take(colon).All(c => char.IsLetterOrDigit(c) || c == '_')) {
    Label label = new Label {
      name = pChar.FromString(text.Substring(0, colon)), type = labeltypes.LABEL, line = line, value = number
    };
    if (lastLabel == null) firstLabel = label; else lastLabel.link = label;
    lastLabel = label;
  }
}
for (Label label = firstLabel; label != null; label = label.link)
  Console.WriteLine("label " + label.name + " = " + label.value);
for (LinkItem line = firstLine; line != null; line = line.next)
  Console.WriteLine("| " + line.buffer.ToString());
return 0;
