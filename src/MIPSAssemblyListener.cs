/*
 * Computes the byte address of every label and records every named constant during a walk of the
 * parse tree, without producing machine code. Each instruction handler advances the shared static
 * Counter by the bytes its form takes, and a label definition stores Counter + 4, so one wrong
 * size shifts every later label. Label and constant names go into parallel static arrays with
 * their addresses and value texts, and each one is appended to a text log under Logs. An include
 * walks the included file with this listener where it stands, so its bytes move everything after
 * it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Antlr4.Runtime;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;

namespace BelnoVia
{
    public class MIPSAssemblyListener : MIPSAssemblyBaseListener
    {
        /// <summary>
        /// Parallel tables filled from index 1. LabelName[i] is at LabelOffset[i] because ln and lo
        /// always advance together, and slot 0 stays empty. The 5000th label would index past the
        /// end and throw IndexOutOfRangeException.
        /// </summary>
        public static string[] LabelName = new string[5000];
        public static long[] LabelOffset = new long[5000];
        /// <summary>
        /// Counter is the next free address minus 4, so a handler adds its size and Counter is left
        /// at the start of the word just counted. Starting at -4 puts the first byte at 0. A label
        /// before any code gets 0, and after two 4-byte instructions Counter is 4, so a label there
        /// gets 8. The field is static, so a new listener does not reset it.
        /// </summary>
        public static long Counter = -4;
        public static string[] SkipLabelName = new string[5000];
        public static long[] SkipLabelOffset = new long[5000];
        /// <summary>
        /// Parallel tables of constant names and their value text as written. Like the label tables
        /// they are filled from index 1, so they hold 299 constants before an index goes out of
        /// range. A name defined twice is stored twice.
        /// </summary>
        public static string[] VariableName = new string[300];
        public static string[] VariableValue = new string[300];
        public static bool variableHeaderWritten = false;
        public static bool labelHeaderWritten = false;
        public static bool labelLogged = false;
        /// <summary>
        /// Set from Assembler.PrefixCheck on each constant definition. This field is separate from
        /// MIPSAssemblyPrefixListener.Prefix.
        /// </summary>
        public static string Prefix;
        public static long labelpos;
        public static string currlabelname;
        /// <summary>
        /// Both label counters start at 0 and are incremented before use, so each equals the number
        /// of labels seen so far.
        /// </summary>
        public static int ln = 0;
        public static int lo = 0;
        public static int lnskip = 0;
        public static int loskip = 0;
        public static long skiplabelpos;
        public static int skipcount = 0;
        /// <summary>
        /// Constant counters that work the same way as ln and lo, and they advance together.
        /// </summary>
        public static int vn = 0;
        public static int vo = 0;

        /// <summary>
        /// Records a label at Counter + 4, the address of the instruction after the label, then
        /// appends it to Logs/Label_Log.txt.
        /// </summary>
        public override void EnterLabelDefinition(MIPSAssemblyParser.LabelDefinitionContext context)
        {
            string labelname = context.TEXT().GetText();
            // Counter + 4 is the next free address, so the label names the first byte of whatever
            // follows, which may be data from .ascii or a hex block as well as an instruction.
            labelpos = Counter + 4;

            // Incrementing before the store puts the first label in slot 1.
            ln++;
            lo++;

            LabelName[ln] = labelname;
            LabelOffset[lo] = labelpos;

             // Logs is created in the current working directory when it is missing, and both
             // branches write the same entry. File.AppendText keeps earlier entries, including
             // ones from earlier runs.
             if (Directory.Exists("Logs"))
             {
                 using (StreamWriter writer = File.AppendText("Logs/Label_Log.txt"))
                 {
                     // labelHeaderWritten is static, so the "Labels:" header is written once per
                     // process, not once per log file.
                     if (labelHeaderWritten == false)
                     {
                         writer.WriteLine("Labels:");
                         writer.WriteLine("=======");
                         labelHeaderWritten = true;
                     }
                     writer.WriteLine("\n============================");
                     writer.WriteLine("\nLabel found, Name: " + LabelName[ln]);
                     // The address is written as uppercase hex without leading zeros, so 8 prints
                     // as 0x8 and 4096 prints as 0x1000.
                     String labeloffset = labelpos.ToString("X");
                     writer.WriteLine("Label Address is: 0x" + labeloffset + '\n');
                     writer.WriteLine("============================");
                     writer.WriteLine("");

                     labelLogged = true;
                 }
             } else if(!Directory.Exists("Logs")) {
                 Directory.CreateDirectory("Logs");
                 using (StreamWriter writer = File.AppendText("Logs/Label_Log.txt"))
                 {
                     if (labelHeaderWritten == false)
                     {
                         writer.WriteLine("Labels:");
                         writer.WriteLine("=======");
                         labelHeaderWritten = true;
                     }
                     writer.WriteLine("\n============================");
                     writer.WriteLine("\nLabel found, Name: " + LabelName[ln]);
                     String labeloffset = labelpos.ToString("X");
                     writer.WriteLine("Label Address is: 0x" + labeloffset + '\n');
                     writer.WriteLine("============================");
                     writer.WriteLine("");

                     labelLogged = true;
                 }
             }

            base.EnterLabelDefinition(context);
        }

        public override void EnterVariableDefinition(MIPSAssemblyParser.VariableDefinitionContext context)
        {
            string variablename = context.TEXT().GetText();
            // The value text is stored unparsed, and users such as EnterLITypeInstructionVariable
            // convert it when they need a number.
            string variableValue = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(variableValue);
            // vn and vo move in step, so VariableName[i] pairs with VariableValue[i].
            vn++;
            vo++;
            VariableName[vn] = variablename;
            VariableValue[vo] = variableValue;

             // Uses the same create-if-missing and append scheme as the label log, in a separate
             // file.
             if (Directory.Exists("Logs"))
             {
                 using (StreamWriter writer = File.AppendText("Logs/Variable_Log.txt"))
                 {
                     // variableHeaderWritten is static, so the "Variables:" header appears once per
                     // process.
                     if (variableHeaderWritten == false)
                     {
                         writer.WriteLine("Variables:");
                         writer.WriteLine("==========");
                         variableHeaderWritten = true;
                     }
                     writer.WriteLine("\nVariable found, Name: " + VariableName[vn]);
                     // The value is logged exactly as written.
                     String variableValueText = VariableValue[vo];
                     writer.WriteLine("Variable Content is: " + variableValueText + '\n');
                     writer.WriteLine("");
                 }
             } else if(!Directory.Exists("Logs"))
             {
                 Directory.CreateDirectory("Logs");
                 using (StreamWriter writer = File.AppendText("Logs/Variable_Log.txt"))
                 {
                     if (variableHeaderWritten == false)
                     {
                         writer.WriteLine("Variables:");
                         writer.WriteLine("==========");
                         variableHeaderWritten = true;
                     }
                     writer.WriteLine("\nVariable found, Name: " + VariableName[vn]);
                     String variableValueText = VariableValue[vo];
                     writer.WriteLine("Variable Content is: " + variableValueText + '\n');
                     writer.WriteLine("");
                 }
             }


            base.EnterVariableDefinition(context);
        }

        public override void EnterRTypeInstruction(MIPSAssemblyParser.RTypeInstructionContext context)
        {
            // Each handler that only adds 4 counts one 32-bit word, and those handlers differ only
            // in the grammar rule they follow.
            Counter = Counter + 4;

            base.EnterRTypeInstruction(context);
        }

        public override void EnterRTypeReservedInstruction(MIPSAssemblyParser.RTypeReservedInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterRTypeReservedInstruction(context);
        }

        public override void EnterCLTypeInstruction(MIPSAssemblyParser.CLTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterCLTypeInstruction(context);
        }

        public override void EnterMulDivInstruction(MIPSAssemblyParser.MulDivInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterMulDivInstruction(context);
        }

        public override void EnterShiftTypeInstruction(MIPSAssemblyParser.ShiftTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterShiftTypeInstruction(context);
        }

        public override void EnterMOVTypeInstruction(MIPSAssemblyParser.MOVTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterMOVTypeInstruction(context);
        }

        public override void EnterHILOTypeInstruction(MIPSAssemblyParser.HILOTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterHILOTypeInstruction(context);
        }

        public override void EnterHILOType2Instruction(MIPSAssemblyParser.HILOType2InstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterHILOType2Instruction(context);
        }

        /// <summary>
        /// The value of the immediate does not change the I-type size. Among immediates, only li
        /// picks its size from the value.
        /// </summary>
        public override void EnterITypeInstruction(MIPSAssemblyParser.ITypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterITypeInstruction(context);
        }

        public override void EnterLuiTypeInstruction(MIPSAssemblyParser.LuiTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterLuiTypeInstruction(context);
        }

        public override void EnterBaseTypeInstruction(MIPSAssemblyParser.BaseTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterBaseTypeInstruction(context);
        }

        public override void EnterSubiTypeInstruction(MIPSAssemblyParser.SubiTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterSubiTypeInstruction(context);
        }

        public override void EnterLITypeInstruction(MIPSAssemblyParser.LITypeInstructionContext context)
        {
            string immText = context.imm().GetText();
            // The immediate is read by its prefix, as the word builders read it.
            ulong immValue = Assembler.ToNumber(immText);
            // Exactly one of the two tests holds for any value. Up to 65535 fits one word and
            // counts 4, and anything larger counts 8 for two words. For example, 0xFFFF counts 4
            // and 0x10000 counts 8.
            if (immValue > 65535)
            {
                Counter = Counter + 8;
            }
            if (immValue <= 65535)
            {
                Counter = Counter + 4;
            }

            base.EnterLITypeInstruction(context);
        }

        public override void EnterTrapTypeInstruction(MIPSAssemblyParser.TrapTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterTrapTypeInstruction(context);
        }

        public override void EnterTrapTypeInstruction2(MIPSAssemblyParser.TrapTypeInstruction2Context context)
        {
            Counter = Counter + 4;

            base.EnterTrapTypeInstruction2(context);
        }

        public override void EnterLuiTypeInstructionVariable(MIPSAssemblyParser.LuiTypeInstructionVariableContext context)
        {
            // Naming a constant instead of writing a literal does not change this size. Among the
            // variable forms, only li reads the constant's value.
            Counter = Counter + 4;

            base.EnterLuiTypeInstructionVariable(context);
        }

        public override void EnterITypeInstructionVariable(MIPSAssemblyParser.ITypeInstructionVariableContext context)
        {
            Counter = Counter + 4;

            base.EnterITypeInstructionVariable(context);
        }

        public override void EnterBaseTypeInstructionVariable(MIPSAssemblyParser.BaseTypeInstructionVariableContext context)
        {
            Counter = Counter + 4;

            base.EnterBaseTypeInstructionVariable(context);
        }

        public override void EnterSubiTypeInstructionVariable(MIPSAssemblyParser.SubiTypeInstructionVariableContext context)
        {
            Counter = Counter + 4;

            base.EnterSubiTypeInstructionVariable(context);
        }

        public override void EnterJTypeInstructionVariable(MIPSAssemblyParser.JTypeInstructionVariableContext context)
        {
            Counter = Counter + 4;

            base.EnterJTypeInstructionVariable(context);
        }

        /// <summary>
        /// The size is taken from the value of the constant this instruction names.
        /// </summary>
        public override void EnterLITypeInstructionVariable(MIPSAssemblyParser.LITypeInstructionVariableContext context)
        {
            // An undefined name counts one word; ReadVariables reports it.
            int index = Array.LastIndexOf(VariableName, context.varname().GetText());
            // LastIndexOf makes a name defined twice take its later value. Because VariableName
            // fills as definitions are walked, a use placed before its definition in the source
            // also gets -1 here.
            string valueText = index < 0 ? "0x0" : VariableValue[index];
            ulong value = Assembler.ToNumber(valueText);
            // Uses the same 65535 threshold as EnterLITypeInstruction, so li counts the same size
            // whether it is written with a literal or with a constant of equal value.
            if(value > 65535)
            {
                Counter = Counter + 8;
            }

            if (value <= 65535)
            {
                Counter = Counter + 4;
            }

            base.EnterLITypeInstructionVariable(context);
        }

        /// <summary>
        /// Adds the text length without its quotes. For example, "abc" gives 3, which can leave
        /// Counter unaligned.
        /// </summary>
        public override void EnterASCIITypeInstruction(MIPSAssemblyParser.ASCIITypeInstructionContext context)
        {
            string counterascii = context.ascii().GetText();
            // The text includes both quotes, so the two are subtracted. An empty "" adds nothing,
            // and each character between the quotes counts one byte as written.
            Counter = Counter + counterascii.Length - 2;

            base.EnterASCIITypeInstruction(context);
        }

        /// <summary>
        /// Same rule as ASCII plus one byte for the NUL terminator.
        /// </summary>
        public override void EnterASCIIZTypeInstruction(MIPSAssemblyParser.ASCIIZTypeInstructionContext context)
        {
            string counterasciiz = context.ascii().GetText();
            // For example, "abc" is 5 characters, and subtracting 1 gives 4: three characters and
            // the terminator.
            Counter = Counter + counterasciiz.Length - 1;

            base.EnterASCIIZTypeInstruction(context);
        }

        public override void EnterORGTypeInstruction(MIPSAssemblyParser.ORGTypeInstructionContext context)
        {
            context.OPCODE_ORGTYPE().GetText();
            // For example, a target that reads 1000 after PrefixReplace sets Counter to 0xFFC, so
            // the next word gets 0x1000. PrefixReplace must leave plain hex digits, or int.Parse
            // throws FormatException.
            string orgtarget = context.target().GetText();
            orgtarget = Assembler.PrefixReplace(orgtarget);
            // .org sets Counter to the word before the hex target, so the next instruction and a
            // label right after .org get the target. A target above int.MaxValue throws even
            // though Counter is a long.
            Counter = int.Parse(orgtarget, NumberStyles.HexNumber) - 4;
            base.EnterORGTypeInstruction(context);
        }

        public override void EnterHexWriteInstruction(MIPSAssemblyParser.HexWriteInstructionContext context)
        {
            string hextext = context.rawhex().GetText();
            // For example, {DE AD BE EF} loses its braces and whitespace, leaving DEADBEEF: 8
            // digits, which count 4 bytes.
            hextext = hextext.Replace("{", string.Empty);
            hextext = hextext.Replace("}", string.Empty);
            hextext = Regex.Replace(hextext, @"\s+", ""); ;
            // Integer division drops a lone trailing digit, so 7 digits count 3 bytes.
            Counter = Counter + (hextext.Length / 2);

            base.EnterHexWriteInstruction(context);
        }

        public override void EnterSyncTypeInstruction(MIPSAssemblyParser.SyncTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterSyncTypeInstruction(context);
        }

        public override void EnterNOPTypeInstruction(MIPSAssemblyParser.NOPTypeInstructionContext context)
        {
            // A nop counts one word like any other instruction.
            Counter = Counter + 4;

            base.EnterNOPTypeInstruction(context);
        }

        public override void EnterBTypeInstruction(MIPSAssemblyParser.BTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterBTypeInstruction(context);
        }

        public override void EnterBTypeInstruction2(MIPSAssemblyParser.BTypeInstruction2Context context)
        {
            Counter = Counter + 4;

            base.EnterBTypeInstruction2(context);
        }

        /// <summary>
        /// This form always takes 8 bytes, matching the two-word sequence the second pass emits.
        /// </summary>
        public override void EnterBTypeInstruction3(MIPSAssemblyParser.BTypeInstruction3Context context)
        {
            Counter = Counter + 8;

            base.EnterBTypeInstruction3(context);
        }

        public override void EnterBTypeInstruction4(MIPSAssemblyParser.BTypeInstruction4Context context)
        {
            Counter = Counter + 4;

            base.EnterBTypeInstruction4(context);
        }

        public override void EnterBTypeInstruction5(MIPSAssemblyParser.BTypeInstruction5Context context)
        {
            Counter = Counter + 4;

            base.EnterBTypeInstruction5(context);
        }

        public override void EnterBTypeInstruction6(MIPSAssemblyParser.BTypeInstruction6Context context)
        {
            string bformat = context.OPCODE_BTYPE6().GetText();
            // Uppercasing lets bgti, Bgti and BGTI all match the comparisons below.
            bformat = bformat.ToUpper();

            // BGTI and BLEI take 8 bytes and BGEI and BLTI take 12. Any other opcode text adds
            // nothing, which would shift every later label.
            if (bformat == "BGTI" || bformat == "BLEI")
            {
                Counter = Counter + 8;
            }

            if (bformat == "BGEI" || bformat == "BLTI")
            {
                Counter = Counter + 12;
            }

            base.EnterBTypeInstruction6(context);
        }

        public override void EnterBTypeInstruction7(MIPSAssemblyParser.BTypeInstruction7Context context)
        {
            // A fixed 8 bytes for two words, whatever the operands. The Label and Variable forms
            // of this rule also count 8, and all three must stay equal.
            Counter = Counter + 8;

            base.EnterBTypeInstruction7(context);
        }

        public override void EnterBTypeInstructionLabel(MIPSAssemblyParser.BTypeInstructionLabelContext context)
        {
            // A branch that names a label counts the same 4 bytes as one with a numeric offset.
            // Sizes therefore never depend on label addresses, including labels defined further
            // down that are not yet known during this walk.
            Counter = Counter + 4;

            base.EnterBTypeInstructionLabel(context);
        }

        public override void EnterBTypeInstruction2Label(MIPSAssemblyParser.BTypeInstruction2LabelContext context)
        {
            Counter = Counter + 4;

            base.EnterBTypeInstruction2Label(context);
        }

        public override void EnterBTypeInstruction3Label(MIPSAssemblyParser.BTypeInstruction3LabelContext context)
        {
            // Counts 8, the same as EnterBTypeInstruction3, because the label form must match the
            // size of the offset form.
            Counter = Counter + 8;

            base.EnterBTypeInstruction3Label(context);
        }

        public override void EnterBTypeInstruction4Label(MIPSAssemblyParser.BTypeInstruction4LabelContext context)
        {
            Counter = Counter + 4;

            base.EnterBTypeInstruction4Label(context);
        }

        public override void EnterBTypeInstruction5Label(MIPSAssemblyParser.BTypeInstruction5LabelContext context)
        {
            Counter = Counter + 4;

            base.EnterBTypeInstruction5Label(context);
        }

        public override void EnterBTypeInstruction6Label(MIPSAssemblyParser.BTypeInstruction6LabelContext context)
        {
            string bformat6 = context.OPCODE_BTYPE6().GetText();
            bformat6 = bformat6.ToUpper();

            // Uses the same opcode table as EnterBTypeInstruction6. The four handlers that read
            // OPCODE_BTYPE6 each repeat it and must change together.
            if (bformat6 == "BGTI" || bformat6 == "BLEI")
            {
                Counter = Counter + 8;
            }

            if (bformat6 == "BGEI" || bformat6 == "BLTI")
            {
                Counter = Counter + 12;
            }

            base.EnterBTypeInstruction6Label(context);
        }

        public override void EnterBTypeInstruction7Label(MIPSAssemblyParser.BTypeInstruction7LabelContext context)
        {
            Counter = Counter + 8;

            base.EnterBTypeInstruction7Label(context);
        }

        public override void EnterBTypeInstruction6LabelVariable(MIPSAssemblyParser.BTypeInstruction6LabelVariableContext context)
        {
            string bformatlv6 = context.OPCODE_BTYPE6().GetText();
            bformatlv6 = bformatlv6.ToUpper();

            // Same sizes as the offset form: 8 for BGTI and BLEI, 12 for BGEI and BLTI.
            if (bformatlv6 == "BGTI" || bformatlv6 == "BLEI")
            {
                Counter = Counter + 8;
            }

            if (bformatlv6 == "BGEI" || bformatlv6 == "BLTI")
            {
                Counter = Counter + 12;
            }
            base.EnterBTypeInstruction6LabelVariable(context);
        }

        public override void EnterBTypeInstruction7LabelVariable(MIPSAssemblyParser.BTypeInstruction7LabelVariableContext context)
        {
            Counter = Counter + 8;
            base.EnterBTypeInstruction7LabelVariable(context);
        }

        public override void EnterBTypeInstruction6Variable(MIPSAssemblyParser.BTypeInstruction6VariableContext context)
        {
            string bformatv6 = context.OPCODE_BTYPE6().GetText();
            bformatv6 = bformatv6.ToUpper();

            // Same table again, so a constant operand does not change the size.
            if (bformatv6 == "BGTI" || bformatv6 == "BLEI")
            {
                Counter = Counter + 8;
            }

            if (bformatv6 == "BGEI" || bformatv6 == "BLTI")
            {
                Counter = Counter + 12;
            }
            base.EnterBTypeInstruction6Variable(context);
        }

        public override void EnterBTypeInstruction7Variable(MIPSAssemblyParser.BTypeInstruction7VariableContext context)
        {
            Counter = Counter + 8;
            base.EnterBTypeInstruction7Variable(context);
        }

        public override void EnterClearTypeInstruction(MIPSAssemblyParser.ClearTypeInstructionContext context)
        {
            Counter = Counter + 4;
            base.EnterClearTypeInstruction(context);
        }

        public override void EnterJTypeInstruction(MIPSAssemblyParser.JTypeInstructionContext context)
        {
            // A jump to a literal target counts one word.
            Counter = Counter + 4;

            base.EnterJTypeInstruction(context);
        }

        public override void EnterJTypeInstructionLabel(MIPSAssemblyParser.JTypeInstructionLabelContext context)
        {
            // As with branches, a jump to a label counts one word before the label's address is
            // known.
            Counter = Counter + 4;

            base.EnterJTypeInstructionLabel(context);
        }

        /// <summary>
        /// Walks the included file with this listener where the include stands, so its labels,
        /// constants and sizes are counted in place. A missing file and syntax errors are reported by
        /// ReadVariables.
        /// </summary>
        public override void EnterIncludeTypeInstruction(MIPSAssemblyParser.IncludeTypeInstructionContext context)
        {
            // Trim('"') strips every quote at both ends, giving the same name
            // MIPSAssemblyIncludeListener builds. The name is resolved against the main file's
            // directory, and a nested include inside the included file is resolved against the
            // same directory, because asmfilepath is not changed here.
            string file = Path.GetDirectoryName(MainRoutine.asmfilepath) + Path.DirectorySeparatorChar + context.ascii().GetText().Trim('"');
            // When the file is missing, nothing is counted and the walk goes on.
            if (File.Exists(file))
            {
                MIPSAssemblyLexer lexer = new MIPSAssemblyLexer(new AntlrInputStream(File.ReadAllText(file)));
                MIPSAssemblyParser parser = new MIPSAssemblyParser(new CommonTokenStream(lexer));
                IParseTree tree = parser.mips32code();
                // A file with any syntax error adds no bytes, labels or constants, because its
                // tree is not walked. A clean file's labels are logged into the same files as the
                // main file's labels.
                if (parser.NumberOfSyntaxErrors == 0)
                    new ParseTreeWalker().Walk(this, tree);
            }

            base.EnterIncludeTypeInstruction(context);
        }

        public override void EnterJRTypeInstruction(MIPSAssemblyParser.JRTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterJRTypeInstruction(context);
        }

        public override void EnterJALRTypeInstruction(MIPSAssemblyParser.JALRTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterJALRTypeInstruction(context);
        }

        public override void EnterFRTypeInstruction(MIPSAssemblyParser.FRTypeInstructionContext context)
        {
            // The floating-point forms from here on each count one word.
            Counter = Counter + 4;

            base.EnterFRTypeInstruction(context);
        }

        public override void EnterFRTypeInstruction2(MIPSAssemblyParser.FRTypeInstruction2Context context)
        {
            Counter = Counter + 4;

            base.EnterFRTypeInstruction2(context);
        }

        public override void EnterFBTypeInstruction(MIPSAssemblyParser.FBTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterFBTypeInstruction(context);
        }

        /// <summary>
        /// A floating-point branch counts one word, whether it names an offset or a label.
        /// </summary>
        public override void EnterFBTypeInstructionLabel(MIPSAssemblyParser.FBTypeInstructionLabelContext context)
        {
            Counter = Counter + 4;

            base.EnterFBTypeInstructionLabel(context);
        }

        public override void EnterFConTypeInstruction(MIPSAssemblyParser.FConTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterFConTypeInstruction(context);
        }

        public override void EnterFMovTypeInstruction(MIPSAssemblyParser.FMovTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterFMovTypeInstruction(context);
        }

        public override void EnterVRTypeInstruction(MIPSAssemblyParser.VRTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterVRTypeInstruction(context);
        }

        public override void EnterVRTypeInstructionEl(MIPSAssemblyParser.VRTypeInstructionElContext context)
        {
            Counter = Counter + 4;

            base.EnterVRTypeInstructionEl(context);
        }

        public override void EnterVMovTypeInstruction(MIPSAssemblyParser.VMovTypeInstructionContext context)
        {
            Counter = Counter + 4;

            base.EnterVMovTypeInstruction(context);
        }

        public override void EnterVMovTypeInstructionEl(MIPSAssemblyParser.VMovTypeInstructionElContext context)
        {
            Counter = Counter + 4;

            base.EnterVMovTypeInstructionEl(context);
        }

        public override void EnterVLoadStoreInstruction(MIPSAssemblyParser.VLoadStoreInstructionContext context)
        {
            // The vector load and store forms each count 4, whether they use elements, literals or
            // constants.
            Counter = Counter + 4;

            base.EnterVLoadStoreInstruction(context);
        }

        public override void EnterVLoadStoreInstructionEl(MIPSAssemblyParser.VLoadStoreInstructionElContext context)
        {
            Counter = Counter + 4;

            base.EnterVLoadStoreInstructionEl(context);
        }
        public override void EnterVLoadStoreInstructionElVariable(MIPSAssemblyParser.VLoadStoreInstructionElVariableContext context)
        {
            Counter = Counter + 4;

            base.EnterVLoadStoreInstructionElVariable(context);
        }

        public override void EnterVLoadStoreInstructionVariable(MIPSAssemblyParser.VLoadStoreInstructionVariableContext context)
        {
            Counter = Counter + 4;

            base.EnterVLoadStoreInstructionVariable(context);
        }

        public override void EnterTLBType(MIPSAssemblyParser.TLBTypeContext context)
        {
            // The TLB operations at the end count one word each.
            Counter = Counter + 4;

            base.EnterTLBType(context);
        }

        public override void EnterTLBMovType(MIPSAssemblyParser.TLBMovTypeContext context)
        {
            Counter = Counter + 4;

            base.EnterTLBMovType(context);
        }
    }
}
