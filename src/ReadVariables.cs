/*
 * Sizes each statement of a MIPS assembly parse tree as the tree is walked, adding its byte length
 * to the shared Counter so that every label definition is stored with the address of the statement
 * after it. Variable and label definitions go into static parallel name and value arrays, are
 * mirrored into MIPSAssemblyListener, and are appended to per-file logs under Logs. Each sized
 * statement is then handed to MIPSAssemblyErrorVisitor, MIPSAssemblyFinalListener and a new
 * MIPSAssemblyVisitor. All state is static, so a nested ReadVariables walking an included file
 * continues the same Counter and tables. A variable read for sizing must therefore be defined
 * earlier in walk order.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Antlr4.Runtime;
using Antlr4.Runtime.Misc;
using System.Text.RegularExpressions;

namespace BelnoVia
{
    /// <summary>
    /// The class declares no instance fields, so every ReadVariables object, including the one
    /// created for each included file, reads and writes the same Counter, label tables and variable
    /// tables. Only the Enter methods overridden below act during a walk; every other rule gets
    /// MIPSAssemblyBaseListener's behavior. Definitions add nothing to Counter, while each
    /// instruction or data handler adds its size before passing the context on.
    /// </summary>
    public class ReadVariables : MIPSAssemblyBaseListener
    {
        // Bool Definitions
        public static bool variableHeaderWritten = false;
        /// <summary>
        /// variableHeaderWritten (above) and labelHeaderWritten each guard one log header. Both are
        /// static and are never reset in this class, so each header is written only on the first
        /// log write of the process.
        /// </summary>
        public static bool labelHeaderWritten = false;
        /// <summary>
        /// Set to true after each label log entry written by EnterLabelDefinition; nothing in this
        /// class sets it back to false.
        /// </summary>
        public static bool labelLogged = false;
        /// <summary>
        /// Holds what Assembler.PrefixCheck returned for the value text of the most recent variable
        /// definition; each new definition overwrites it.
        /// </summary>
        public static string Prefix = null;
        // Labelname: Name, LabelOffset: Offset
        public static string[] LabelName = new string[500];
        /// <summary>
        /// Parallel to LabelName: the entry at index i is the address stored for the label named at
        /// LabelName[i]. Both are filled at the index held by ln and lo after those are
        /// incremented, so index 0 stays empty and the 500th label definition of a process throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static long[] LabelOffset = new long[500];
        /// <summary>
        /// Address stored for the most recent label: Counter + 4 at the label.
        /// </summary>
        public static long labelpos;
        public static string currlabelname;
        /// <summary>
        /// Byte address of the last word or byte counted so far, shared by all walkers. Starting at
        /// -4 puts the first 4-byte statement at 0. Only EnterORGTypeInstruction assigns it
        /// outright; every other handler adds a size, and nothing in this class sets it back to -4,
        /// so a second walk in the same process starts from where the first ended.
        /// </summary>
        public static long Counter = -4;
        // VariableName: Name, VariableValue: Offset
        public static string[] VariableName = new string[300];
        /// <summary>
        /// VariableName and VariableValue are parallel arrays of 300 slots, with slot 0 unused, so
        /// 299 variables fit. Offsets are kept as the source text, and prefix handling and hex
        /// parsing happen where they are read.
        /// </summary>
        public static string[] VariableValue = new string[300];
        public static int LineNumbers = 0;
        // Defines Ln and Lo
        public static int ln, lo;
        /// <summary>
        /// vn and vo hold the index of the last stored variable name and value.
        /// EnterVariableDefinition increments both before storing, so they stay equal and the first
        /// variable lands at index 1; the 300th definition of a process throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static int vn, vo;
        /// <summary>
        /// Evaluated once when the type initializes, from the path in SourcePath at that moment.
        /// Included files walked later therefore log under the same file name.
        /// </summary>
        public static string currentfile = Path.GetFileName(MIPSAssemblyIncludeListener.SourcePath);

        // ANTLR 4 prerequisites
        public static AntlrInputStream input;
        /// <summary>
        /// These parser objects are static and are replaced by every statement handler below, so
        /// after a walk they refer to the objects built for the last statement handled. The
        /// listeners and visitors are fresh instances each time, so only their static state carries
        /// over between statements.
        /// </summary>
        public static MIPSAssemblyLexer lexer;
        public static MIPSAssemblyParser parser;
        public static MIPSAssemblyListener listener;
        public static MIPSAssemblyErrorVisitor errorvisitor;
        public static MIPSAssemblyFinalListener finallistener;
        public static MIPSAssemblyPrefixListener prefixlistener;
        public static MIPSAssemblyIncludeListener incllistener;

        /// <summary>
        /// Parses the file at SourcePath once, prints the tree to the console, and removes the
        /// unsuffixed log files. It walks nothing and does not touch Counter or the tables.
        /// </summary>
        public static void DoVisit()
        {
            // The file named by MIPSAssemblyIncludeListener.SourcePath must exist when this runs;
            // otherwise the StreamReader constructor throws FileNotFoundException before anything
            // is parsed.
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            // Parsing from the mips32code rule yields one context covering the whole input file.
            var tree = parser.mips32code();
            Console.WriteLine($"\n{tree}\n");
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            // Only the two logs without a file-name suffix are removed here; the per-file logs
            // carrying currentfile are deleted by the definition handlers on their first entry.
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
        }

        /// <summary>
        /// Every instruction handler follows this sequence. It rebuilds the lexer, parser and
        /// listeners from the file at SourcePath and parses it whole. It deletes the unsuffixed
        /// logs, adds the instruction's size to Counter, then passes this context to the error
        /// visitor, the final listener and a new MIPSAssemblyVisitor. R-type instructions take one
        /// 4-byte word.
        /// </summary>
        public override void EnterRTypeInstruction(MIPSAssemblyParser.RTypeInstructionContext context)
        {
            // EnterIncludeTypeInstruction never changes SourcePath, so even statements that come
            // from an included file re-read the main file at SourcePath here, not the included
            // one.
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            // The error visitor and final listener are replaced before use, so each statement is
            // checked by fresh instances of both.
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            // The per-file logs written by the definition handlers carry the currentfile suffix,
            // so these two deletions leave them alone.
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            // After the add, Counter holds this instruction's own address: from the initial -4 the
            // first instruction is at 0, the second at 4.
            Counter += 4;
            // The three calls run after the add, so anything they read from ReadVariables.Counter
            // sees this instruction's address rather than the previous one.
            errorvisitor.VisitRTypeInstruction(context);
            finallistener.VisitRTypeInstruction(context);
            visitor.VisitRTypeInstruction(context);

            base.EnterRTypeInstruction(context);
        }

        /// <summary>
        /// RTypeReservedInstruction counts one word, like EnterRTypeInstruction. With Counter at 8
        /// on entry it leaves 12, so this instruction sits at 12 and a label defined right after it
        /// is stored as 16.
        /// </summary>
        public override void EnterRTypeReservedInstruction(MIPSAssemblyParser.RTypeReservedInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitRTypeReservedInstruction(context);
            finallistener.VisitRTypeReservedInstruction(context);
            visitor.VisitRTypeReservedInstruction(context);

            base.EnterRTypeReservedInstruction(context);
        }

        /// <summary>
        /// CLTypeInstruction takes one 4-byte word. Sizing runs before the error visitor, final
        /// listener and visitor calls, and each of those receives this statement's context.
        /// </summary>
        public override void EnterCLTypeInstruction(MIPSAssemblyParser.CLTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitCLTypeInstruction(context);
            finallistener.VisitCLTypeInstruction(context);
            visitor.VisitCLTypeInstruction(context);

            base.EnterCLTypeInstruction(context);
        }

        /// <summary>
        /// MulDivInstruction takes one word. From the initial Counter of -4, a file that starts
        /// with this instruction places it at 0.
        /// </summary>
        public override void EnterMulDivInstruction(MIPSAssemblyParser.MulDivInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitMulDivInstruction(context);
            finallistener.VisitMulDivInstruction(context);
            visitor.VisitMulDivInstruction(context);

            base.EnterMulDivInstruction(context);
        }

        /// <summary>
        /// ShiftTypeInstruction takes 4 bytes whatever its operands; the shift amount is not read
        /// for sizing.
        /// </summary>
        public override void EnterShiftTypeInstruction(MIPSAssemblyParser.ShiftTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitShiftTypeInstruction(context);
            finallistener.VisitShiftTypeInstruction(context);
            visitor.VisitShiftTypeInstruction(context);

            base.EnterShiftTypeInstruction(context);
        }

        /// <summary>
        /// MOVTypeInstruction takes one word, fixed regardless of the registers named.
        /// </summary>
        public override void EnterMOVTypeInstruction(MIPSAssemblyParser.MOVTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitMOVTypeInstruction(context);
            finallistener.VisitMOVTypeInstruction(context);
            visitor.VisitMOVTypeInstruction(context);

            base.EnterMOVTypeInstruction(context);
        }

        /// <summary>
        /// HILOTypeInstruction takes one word. Three such instructions from Counter -4 leave it at
        /// 8, the address of the third.
        /// </summary>
        public override void EnterHILOTypeInstruction(MIPSAssemblyParser.HILOTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitHILOTypeInstruction(context);
            finallistener.VisitHILOTypeInstruction(context);
            visitor.VisitHILOTypeInstruction(context);

            base.EnterHILOTypeInstruction(context);
        }

        /// <summary>
        /// HILOType2Instruction is sized the same as HILOTypeInstruction: 4 bytes, with no operand
        /// examined.
        /// </summary>
        public override void EnterHILOType2Instruction(MIPSAssemblyParser.HILOType2InstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitHILOType2Instruction(context);
            finallistener.VisitHILOType2Instruction(context);
            visitor.VisitHILOType2Instruction(context);

            base.EnterHILOType2Instruction(context);
        }

        /// <summary>
        /// LuiTypeInstruction takes one word. Its immediate is not examined here, unlike in
        /// EnterLITypeInstruction, so no value can make it count 8.
        /// </summary>
        public override void EnterLuiTypeInstruction(MIPSAssemblyParser.LuiTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitLuiTypeInstruction(context);
            finallistener.VisitLuiTypeInstruction(context);
            visitor.VisitLuiTypeInstruction(context);

            base.EnterLuiTypeInstruction(context);
        }

        /// <summary>
        /// ITypeInstruction takes one word for any immediate; only the LITypeInstruction handlers
        /// vary the size with the operand value.
        /// </summary>
        public override void EnterITypeInstruction(MIPSAssemblyParser.ITypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitITypeInstruction(context);
            finallistener.VisitITypeInstruction(context);
            visitor.VisitITypeInstruction(context);

            base.EnterITypeInstruction(context);
        }

        /// <summary>
        /// ITypeInstructionVariable takes one word. The variable it names is not looked up here, so
        /// its definition may come later in the file without changing the count.
        /// </summary>
        public override void EnterITypeInstructionVariable(MIPSAssemblyParser.ITypeInstructionVariableContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitITypeInstructionVariable(context);
            finallistener.VisitITypeInstructionVariable(context);
            visitor.VisitITypeInstructionVariable(context);

            base.EnterITypeInstructionVariable(context);
        }

        /// <summary>
        /// LuiTypeInstructionVariable takes one word with no variable lookup, so an undefined name
        /// still advances Counter by exactly 4.
        /// </summary>
        public override void EnterLuiTypeInstructionVariable(MIPSAssemblyParser.LuiTypeInstructionVariableContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitLuiTypeInstructionVariable(context);
            finallistener.VisitLuiTypeInstructionVariable(context);
            visitor.VisitLuiTypeInstructionVariable(context);

            base.EnterLuiTypeInstructionVariable(context);
        }

        /// <summary>
        /// BaseTypeInstruction takes one word: Counter moves from n to n + 4, and that new value is
        /// the instruction's address.
        /// </summary>
        public override void EnterBaseTypeInstruction(MIPSAssemblyParser.BaseTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitBaseTypeInstruction(context);
            finallistener.VisitBaseTypeInstruction(context);
            visitor.VisitBaseTypeInstruction(context);

            base.EnterBaseTypeInstruction(context);
        }

        /// <summary>
        /// BaseTypeInstructionVariable takes one word, the same as the form without a variable; the
        /// variable's value plays no part in the size.
        /// </summary>
        public override void EnterBaseTypeInstructionVariable(MIPSAssemblyParser.BaseTypeInstructionVariableContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitBaseTypeInstructionVariable(context);
            finallistener.VisitBaseTypeInstructionVariable(context);
            visitor.VisitBaseTypeInstructionVariable(context);

            base.EnterBaseTypeInstructionVariable(context);
        }

        /// <summary>
        /// LITypeInstruction is one of the few handlers whose size depends on an operand value
        /// rather than on the rule alone. The immediate is converted to a number first and then
        /// compared with the 16-bit limit.
        /// </summary>
        public override void EnterLITypeInstruction(MIPSAssemblyParser.LITypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            // The immediate's source text, read by its prefix: "#" decimal, "%" binary, else hex.
            string context_string = context.imm().GetText();
            ulong liImmediate = Assembler.ToNumber(context_string);
            // Values above 0xffff are counted as two words, 8 bytes, and 0xffff or less as one.
            // For 0x12345 Counter grows by 8, for 0xffff by 4. The two conditions are complements,
            // so exactly one add runs for any ulong.
            if (liImmediate > 0xffff)
            {
                Counter += 8;
            }
            if (liImmediate <= 0xffff)
            {
                Counter += 4;
            }
            errorvisitor.VisitLITypeInstruction(context);
            finallistener.VisitLITypeInstruction(context);
            visitor.VisitLITypeInstruction(context);

            base.EnterLITypeInstruction(context);
        }

        /// <summary>
        /// Sizes a LITypeInstructionVariable with the same 16-bit rule as EnterLITypeInstruction,
        /// so the count follows the variable's value at the moment this statement is walked.
        /// </summary>
        public override void EnterLITypeInstructionVariable(MIPSAssemblyParser.LITypeInstructionVariableContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            // Reads the value of the named variable, the latest definition of that name. An
            // undefined name counts one word and MIPSAssemblyFinalListener reports it.
            int index = Array.LastIndexOf(VariableName, context.varname().GetText());
            // The tables fill in walk order, so a name defined only further down is not found here
            // unless an earlier walk in this process left it in the static table; then "0x0" is
            // used and one word counted.
            string context_string = index < 0 ? "0x0" : VariableValue[index];
            // It is read by its prefix as in EnterLITypeInstruction. The text comes from the
            // variable table instead of the instruction.
            ulong liImmediate = Assembler.ToNumber(context_string);
            // A variable whose text ToNumber reads as 0x10000 adds 8; one read as 0x10 adds 4.
            // Redefining the name before this statement changes which value decides.
            if (liImmediate > 0xffff)
            {
                Counter += 8;
            }
            if (liImmediate <= 0xffff)
            {
                Counter += 4;
            }
            errorvisitor.VisitLITypeInstructionVariable(context);
            finallistener.VisitLITypeInstructionVariable(context);
            visitor.VisitLITypeInstructionVariable(context);

            base.EnterLITypeInstructionVariable(context);
        }

        /// <summary>
        /// SubiTypeInstruction is counted as a single word here, with no check of the immediate's
        /// magnitude.
        /// </summary>
        public override void EnterSubiTypeInstruction(MIPSAssemblyParser.SubiTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitSubiTypeInstruction(context);
            finallistener.VisitSubiTypeInstruction(context);
            visitor.VisitSubiTypeInstruction(context);

            base.EnterSubiTypeInstruction(context);
        }

        /// <summary>
        /// SubiTypeInstructionVariable takes one word; the named variable is not looked up.
        /// </summary>
        public override void EnterSubiTypeInstructionVariable(MIPSAssemblyParser.SubiTypeInstructionVariableContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitSubiTypeInstructionVariable(context);
            finallistener.VisitSubiTypeInstructionVariable(context);
            visitor.VisitSubiTypeInstructionVariable(context);

            base.EnterSubiTypeInstructionVariable(context);
        }

        /// <summary>
        /// TrapTypeInstruction takes one word. From Counter 12 it leaves 16.
        /// </summary>
        public override void EnterTrapTypeInstruction(MIPSAssemblyParser.TrapTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitTrapTypeInstruction(context);
            finallistener.VisitTrapTypeInstruction(context);
            visitor.VisitTrapTypeInstruction(context);

            base.EnterTrapTypeInstruction(context);
        }

        /// <summary>
        /// TrapTypeInstruction2 takes one word, sized like TrapTypeInstruction.
        /// </summary>
        public override void EnterTrapTypeInstruction2(MIPSAssemblyParser.TrapTypeInstruction2Context context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitTrapTypeInstruction2(context);
            finallistener.VisitTrapTypeInstruction2(context);
            visitor.VisitTrapTypeInstruction2(context);

            base.EnterTrapTypeInstruction2(context);
        }

        /// <summary>
        /// BTypeInstruction takes one word. Among the numbered B-type rules here, 3 and 7 count two
        /// words, 6 counts by mnemonic, and the others count one.
        /// </summary>
        public override void EnterBTypeInstruction(MIPSAssemblyParser.BTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitBTypeInstruction(context);
            finallistener.VisitBTypeInstruction(context);
            visitor.VisitBTypeInstruction(context);

            base.EnterBTypeInstruction(context);
        }

        /// <summary>
        /// BTypeInstruction2 takes one word, like BTypeInstruction.
        /// </summary>
        public override void EnterBTypeInstruction2(MIPSAssemblyParser.BTypeInstruction2Context context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitBTypeInstruction2(context);
            finallistener.VisitBTypeInstruction2(context);
            visitor.VisitBTypeInstruction2(context);

            base.EnterBTypeInstruction2(context);
        }

        /// <summary>
        /// BTypeInstruction3 counts two words, 8 bytes. From Counter 0 it leaves 8, so its words
        /// are at 4 and 8, and a label after it gets 12.
        /// </summary>
        public override void EnterBTypeInstruction3(MIPSAssemblyParser.BTypeInstruction3Context context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 8;
            errorvisitor.VisitBTypeInstruction3(context);
            finallistener.VisitBTypeInstruction3(context);
            visitor.VisitBTypeInstruction3(context);

            base.EnterBTypeInstruction3(context);
        }

        /// <summary>
        /// BTypeInstruction4 takes one word.
        /// </summary>
        public override void EnterBTypeInstruction4(MIPSAssemblyParser.BTypeInstruction4Context context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitBTypeInstruction4(context);
            finallistener.VisitBTypeInstruction4(context);
            visitor.VisitBTypeInstruction4(context);

            base.EnterBTypeInstruction4(context);
        }

        /// <summary>
        /// BTypeInstruction5 takes one word, the same as 4.
        /// </summary>
        public override void EnterBTypeInstruction5(MIPSAssemblyParser.BTypeInstruction5Context context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitBTypeInstruction5(context);
            finallistener.VisitBTypeInstruction5(context);
            visitor.VisitBTypeInstruction5(context);

            base.EnterBTypeInstruction5(context);
        }

        /// <summary>
        /// The size comes from the mnemonic text, compared after ToUpper so that bgti and BGTI
        /// match alike. With Counter at 0 on entry, BLTI moves it to 12 and a label right after is
        /// stored as 16.
        /// </summary>
        public override void EnterBTypeInstruction6(MIPSAssemblyParser.BTypeInstruction6Context context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            string mnemonic = context.OPCODE_BTYPE6().GetText();
            mnemonic = mnemonic.ToUpper();
            // BGTI and BLEI are counted as two words and BGEI and BLTI as three. Any other mnemonic
            // under OPCODE_BTYPE6 leaves Counter unchanged.
            if (mnemonic == "BGTI" || mnemonic == "BLEI")
            {
                Counter += 8;
            }
            if (mnemonic == "BGEI" || mnemonic == "BLTI")
            {
                Counter += 12;
            }
            errorvisitor.VisitBTypeInstruction6(context);
            finallistener.VisitBTypeInstruction6(context);
            visitor.VisitBTypeInstruction6(context);

            base.EnterBTypeInstruction6(context);
        }

        /// <summary>
        /// BTypeInstruction7 counts two words. Two in a row from Counter -4 leave it at 12, and a
        /// label after them is stored as 16.
        /// </summary>
        public override void EnterBTypeInstruction7(MIPSAssemblyParser.BTypeInstruction7Context context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 8;
            errorvisitor.VisitBTypeInstruction7(context);
            finallistener.VisitBTypeInstruction7(context);
            visitor.VisitBTypeInstruction7(context);

            base.EnterBTypeInstruction7(context);
        }

        /// <summary>
        /// BTypeInstructionLabel takes one word. The target label is not resolved here, so a label
        /// defined later in the file affects nothing in this count.
        /// </summary>
        public override void EnterBTypeInstructionLabel(MIPSAssemblyParser.BTypeInstructionLabelContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitBTypeInstructionLabel(context);
            finallistener.VisitBTypeInstructionLabel(context);
            visitor.VisitBTypeInstructionLabel(context);

            base.EnterBTypeInstructionLabel(context);
        }

        /// <summary>
        /// BTypeInstruction2Label takes one word, matching BTypeInstruction2, so using a label
        /// operand does not change the count.
        /// </summary>
        public override void EnterBTypeInstruction2Label(MIPSAssemblyParser.BTypeInstruction2LabelContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitBTypeInstruction2Label(context);
            finallistener.VisitBTypeInstruction2Label(context);
            visitor.VisitBTypeInstruction2Label(context);

            base.EnterBTypeInstruction2Label(context);
        }

        /// <summary>
        /// BTypeInstruction3Label counts two words, matching BTypeInstruction3. From Counter 16 it
        /// leaves 24, and a label after it is stored as 28.
        /// </summary>
        public override void EnterBTypeInstruction3Label(MIPSAssemblyParser.BTypeInstruction3LabelContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 8;
            errorvisitor.VisitBTypeInstruction3Label(context);
            finallistener.VisitBTypeInstruction3Label(context);
            visitor.VisitBTypeInstruction3Label(context);

            base.EnterBTypeInstruction3Label(context);
        }

        /// <summary>
        /// BTypeInstruction4Label takes one word, matching BTypeInstruction4.
        /// </summary>
        public override void EnterBTypeInstruction4Label(MIPSAssemblyParser.BTypeInstruction4LabelContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitBTypeInstruction4Label(context);
            finallistener.VisitBTypeInstruction4Label(context);
            visitor.VisitBTypeInstruction4Label(context);

            base.EnterBTypeInstruction4Label(context);
        }

        /// <summary>
        /// BTypeInstruction5Label takes one word, matching BTypeInstruction5.
        /// </summary>
        public override void EnterBTypeInstruction5Label(MIPSAssemblyParser.BTypeInstruction5LabelContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitBTypeInstruction5Label(context);
            finallistener.VisitBTypeInstruction5Label(context);
            visitor.VisitBTypeInstruction5Label(context);

            base.EnterBTypeInstruction5Label(context);
        }

        /// <summary>
        /// Mnemonic-sized like EnterBTypeInstruction6: from Counter 4, a BGEI leaves 16 and the
        /// next label is stored as 20, while a BLEI leaves 12 and the next label gets 16.
        /// </summary>
        public override void EnterBTypeInstruction6Label(MIPSAssemblyParser.BTypeInstruction6LabelContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            string mnemonic = context.OPCODE_BTYPE6().GetText();
            mnemonic = mnemonic.ToUpper();
            // BGTI and BLEI are 8 bytes and BGEI and BLTI are 12. Any other mnemonic adds nothing.
            if (mnemonic == "BGTI" || mnemonic == "BLEI")
            {
                Counter += 8;
            }
            if (mnemonic == "BGEI" || mnemonic == "BLTI")
            {
                Counter += 12;
            }
            errorvisitor.VisitBTypeInstruction6Label(context);
            finallistener.VisitBTypeInstruction6Label(context);
            visitor.VisitBTypeInstruction6Label(context);

            base.EnterBTypeInstruction6Label(context);
        }

        /// <summary>
        /// BTypeInstruction6LabelVariable uses the same mnemonic table as EnterBTypeInstruction6;
        /// neither the label nor the variable operand is read for sizing.
        /// </summary>
        public override void EnterBTypeInstruction6LabelVariable(MIPSAssemblyParser.BTypeInstruction6LabelVariableContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            string mnemonic = context.OPCODE_BTYPE6().GetText();
            mnemonic = mnemonic.ToUpper();
            // Uppercasing first lets source text in any letter case pick the same branch; a
            // mnemonic outside these four adds nothing, so the next label would share this
            // statement's address.
            if (mnemonic == "BGTI" || mnemonic == "BLEI")
            {
                Counter += 8;
            }
            if (mnemonic == "BGEI" || mnemonic == "BLTI")
            {
                Counter += 12;
            }
            errorvisitor.VisitBTypeInstruction6LabelVariable(context);
            finallistener.VisitBTypeInstruction6LabelVariable(context);
            visitor.VisitBTypeInstruction6LabelVariable(context);

            base.EnterBTypeInstruction6LabelVariable(context);
        }

        /// <summary>
        /// BTypeInstruction6Variable is sized by mnemonic exactly as EnterBTypeInstruction6; the
        /// variable's value is not looked up, so it cannot change the count.
        /// </summary>
        public override void EnterBTypeInstruction6Variable(MIPSAssemblyParser.BTypeInstruction6VariableContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            string mnemonic = context.OPCODE_BTYPE6().GetText();
            mnemonic = mnemonic.ToUpper();
            // BGTI or BLEI adds 8, BGEI or BLTI adds 12. From Counter -4, BGEI leaves 8 and a
            // following label is stored as 12.
            if (mnemonic == "BGTI" || mnemonic == "BLEI")
            {
                Counter += 8;
            }
            if (mnemonic == "BGEI" || mnemonic == "BLTI")
            {
                Counter += 12;
            }
            errorvisitor.VisitBTypeInstruction6Variable(context);
            finallistener.VisitBTypeInstruction6Variable(context);
            visitor.VisitBTypeInstruction6Variable(context);

            base.EnterBTypeInstruction6Variable(context);
        }

        /// <summary>
        /// BTypeInstruction7Label counts two words, matching BTypeInstruction7.
        /// </summary>
        public override void EnterBTypeInstruction7Label(MIPSAssemblyParser.BTypeInstruction7LabelContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 8;
            errorvisitor.VisitBTypeInstruction7Label(context);
            finallistener.VisitBTypeInstruction7Label(context);
            visitor.VisitBTypeInstruction7Label(context);

            base.EnterBTypeInstruction7Label(context);
        }

        /// <summary>
        /// BTypeInstruction7LabelVariable counts two words; neither operand is examined for sizing.
        /// </summary>
        public override void EnterBTypeInstruction7LabelVariable(MIPSAssemblyParser.BTypeInstruction7LabelVariableContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 8;
            errorvisitor.VisitBTypeInstruction7LabelVariable(context);
            finallistener.VisitBTypeInstruction7LabelVariable(context);
            visitor.VisitBTypeInstruction7LabelVariable(context);

            base.EnterBTypeInstruction7LabelVariable(context);
        }

        /// <summary>
        /// BTypeInstruction7Variable counts two words, the same as every BTypeInstruction7 form
        /// here.
        /// </summary>
        public override void EnterBTypeInstruction7Variable(MIPSAssemblyParser.BTypeInstruction7VariableContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 8;
            errorvisitor.VisitBTypeInstruction7Variable(context);
            finallistener.VisitBTypeInstruction7Variable(context);
            visitor.VisitBTypeInstruction7Variable(context);

            base.EnterBTypeInstruction7Variable(context);
        }

        /// <summary>
        /// JTypeInstruction takes one word. From Counter 100 it leaves 104.
        /// </summary>
        public override void EnterJTypeInstruction(MIPSAssemblyParser.JTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitJTypeInstruction(context);
            finallistener.VisitJTypeInstruction(context);
            visitor.VisitJTypeInstruction(context);

            base.EnterJTypeInstruction(context);
        }

        /// <summary>
        /// JTypeInstructionVariable takes one word; the variable is not looked up.
        /// </summary>
        public override void EnterJTypeInstructionVariable(MIPSAssemblyParser.JTypeInstructionVariableContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitJTypeInstructionVariable(context);
            finallistener.VisitJTypeInstructionVariable(context);
            visitor.VisitJTypeInstructionVariable(context);

            base.EnterJTypeInstructionVariable(context);
        }

        /// <summary>
        /// JTypeInstructionLabel takes one word. The label operand is not looked up, so a forward
        /// reference is sized the same as a backward one.
        /// </summary>
        public override void EnterJTypeInstructionLabel(MIPSAssemblyParser.JTypeInstructionLabelContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitJTypeInstructionLabel(context);
            finallistener.VisitJTypeInstructionLabel(context);
            visitor.VisitJTypeInstructionLabel(context);

            base.EnterJTypeInstructionLabel(context);
        }

        /// <summary>
        /// JRTypeInstruction takes one word.
        /// </summary>
        public override void EnterJRTypeInstruction(MIPSAssemblyParser.JRTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitJRTypeInstruction(context);
            finallistener.VisitJRTypeInstruction(context);
            visitor.VisitJRTypeInstruction(context);

            base.EnterJRTypeInstruction(context);
        }

        /// <summary>
        /// JALRTypeInstruction takes one word, like JRTypeInstruction.
        /// </summary>
        public override void EnterJALRTypeInstruction(MIPSAssemblyParser.JALRTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitJALRTypeInstruction(context);
            finallistener.VisitJALRTypeInstruction(context);
            visitor.VisitJALRTypeInstruction(context);

            base.EnterJALRTypeInstruction(context);
        }

        /// <summary>
        /// SyncTypeInstruction takes one word.
        /// </summary>
        public override void EnterSyncTypeInstruction(MIPSAssemblyParser.SyncTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitSyncTypeInstruction(context);
            finallistener.VisitSyncTypeInstruction(context);
            visitor.VisitSyncTypeInstruction(context);

            base.EnterSyncTypeInstruction(context);
        }

        /// <summary>
        /// ClearTypeInstruction takes one word.
        /// </summary>
        public override void EnterClearTypeInstruction(MIPSAssemblyParser.ClearTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitClearTypeInstruction(context);
            finallistener.VisitClearTypeInstruction(context);
            visitor.VisitClearTypeInstruction(context);

            base.EnterClearTypeInstruction(context);
        }

        /// <summary>
        /// NOPTypeInstruction takes one word, so it moves every later label by 4 like any other
        /// instruction.
        /// </summary>
        public override void EnterNOPTypeInstruction(MIPSAssemblyParser.NOPTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitNOPTypeInstruction(context);
            finallistener.VisitNOPTypeInstruction(context);
            visitor.VisitNOPTypeInstruction(context);

            base.EnterNOPTypeInstruction(context);
        }

        /// <summary>
        /// FRTypeInstruction takes one word.
        /// </summary>
        public override void EnterFRTypeInstruction(MIPSAssemblyParser.FRTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitFRTypeInstruction(context);
            finallistener.VisitFRTypeInstruction(context);
            visitor.VisitFRTypeInstruction(context);

            base.EnterFRTypeInstruction(context);
        }

        /// <summary>
        /// FRTypeInstruction2 takes one word, like FRTypeInstruction.
        /// </summary>
        public override void EnterFRTypeInstruction2(MIPSAssemblyParser.FRTypeInstruction2Context context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitFRTypeInstruction2(context);
            finallistener.VisitFRTypeInstruction2(context);
            visitor.VisitFRTypeInstruction2(context);

            base.EnterFRTypeInstruction2(context);
        }

        /// <summary>
        /// FBTypeInstruction takes one word.
        /// </summary>
        public override void EnterFBTypeInstruction(MIPSAssemblyParser.FBTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitFBTypeInstruction(context);
            finallistener.VisitFBTypeInstruction(context);
            visitor.VisitFBTypeInstruction(context);

            base.EnterFBTypeInstruction(context);
        }

        /// <summary>
        /// FBTypeInstructionLabel takes one word; the label operand is not resolved during sizing.
        /// </summary>
        public override void EnterFBTypeInstructionLabel(MIPSAssemblyParser.FBTypeInstructionLabelContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitFBTypeInstructionLabel(context);
            finallistener.VisitFBTypeInstructionLabel(context);
            visitor.VisitFBTypeInstructionLabel(context);

            base.EnterFBTypeInstructionLabel(context);
        }

        /// <summary>
        /// FMovTypeInstruction takes one word.
        /// </summary>
        public override void EnterFMovTypeInstruction(MIPSAssemblyParser.FMovTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitFMovTypeInstruction(context);
            finallistener.VisitFMovTypeInstruction(context);
            visitor.VisitFMovTypeInstruction(context);

            base.EnterFMovTypeInstruction(context);
        }

        /// <summary>
        /// FConTypeInstruction takes one word.
        /// </summary>
        public override void EnterFConTypeInstruction(MIPSAssemblyParser.FConTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitFConTypeInstruction(context);
            finallistener.VisitFConTypeInstruction(context);
            visitor.VisitFConTypeInstruction(context);

            base.EnterFConTypeInstruction(context);
        }

        /// <summary>
        /// VRTypeInstruction takes one word.
        /// </summary>
        public override void EnterVRTypeInstruction(MIPSAssemblyParser.VRTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitVRTypeInstruction(context);
            finallistener.VisitVRTypeInstruction(context);
            visitor.VisitVRTypeInstruction(context);

            base.EnterVRTypeInstruction(context);
        }

        /// <summary>
        /// VRTypeInstructionEl takes one word, the same as VRTypeInstruction.
        /// </summary>
        public override void EnterVRTypeInstructionEl(MIPSAssemblyParser.VRTypeInstructionElContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitVRTypeInstructionEl(context);
            finallistener.VisitVRTypeInstructionEl(context);
            visitor.VisitVRTypeInstructionEl(context);

            base.EnterVRTypeInstructionEl(context);
        }

        /// <summary>
        /// VMovTypeInstruction takes one word.
        /// </summary>
        public override void EnterVMovTypeInstruction(MIPSAssemblyParser.VMovTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitVMovTypeInstruction(context);
            finallistener.VisitVMovTypeInstruction(context);
            visitor.VisitVMovTypeInstruction(context);

            base.EnterVMovTypeInstruction(context);
        }

        /// <summary>
        /// VMovTypeInstructionEl takes one word, the same as VMovTypeInstruction.
        /// </summary>
        public override void EnterVMovTypeInstructionEl(MIPSAssemblyParser.VMovTypeInstructionElContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitVMovTypeInstructionEl(context);
            finallistener.VisitVMovTypeInstructionEl(context);
            visitor.VisitVMovTypeInstructionEl(context);

            base.EnterVMovTypeInstructionEl(context);
        }

        /// <summary>
        /// VLoadStoreInstruction takes one word.
        /// </summary>
        public override void EnterVLoadStoreInstruction(MIPSAssemblyParser.VLoadStoreInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitVLoadStoreInstruction(context);
            finallistener.VisitVLoadStoreInstruction(context);
            visitor.VisitVLoadStoreInstruction(context);

            base.EnterVLoadStoreInstruction(context);
        }

        /// <summary>
        /// VLoadStoreInstructionEl takes one word.
        /// </summary>
        public override void EnterVLoadStoreInstructionEl(MIPSAssemblyParser.VLoadStoreInstructionElContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitVLoadStoreInstructionEl(context);
            finallistener.VisitVLoadStoreInstructionEl(context);
            visitor.VisitVLoadStoreInstructionEl(context);

            base.EnterVLoadStoreInstructionEl(context);
        }

        /// <summary>
        /// VLoadStoreInstructionElVariable takes one word; the variable is not looked up, so its
        /// definition may appear anywhere in the file.
        /// </summary>
        public override void EnterVLoadStoreInstructionElVariable(MIPSAssemblyParser.VLoadStoreInstructionElVariableContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            Counter += 4;
            errorvisitor.VisitVLoadStoreInstructionElVariable(context);
            finallistener.VisitVLoadStoreInstructionElVariable(context);
            visitor.VisitVLoadStoreInstructionElVariable(context);

            base.EnterVLoadStoreInstructionElVariable(context);
        }

        /// <summary>
        /// Vector load or store with a variable: one word. The variable is not read for sizing.
        /// </summary>
        public override void EnterVLoadStoreInstructionVariable(MIPSAssemblyParser.VLoadStoreInstructionVariableContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            // The 4 bytes are fixed even when the variable named is undefined or defined further
            // down.
            Counter += 4;
            errorvisitor.VisitVLoadStoreInstructionVariable(context);
            finallistener.VisitVLoadStoreInstructionVariable(context);
            visitor.VisitVLoadStoreInstructionVariable(context);

            base.EnterVLoadStoreInstructionVariable(context);
        }

        /// <summary>
        /// TLB operation or eret: one word.
        /// </summary>
        public override void EnterTLBType(MIPSAssemblyParser.TLBTypeContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            // Like the other fixed-size handlers this adds one word: from Counter 20 it becomes
            // 24.
            Counter += 4;
            errorvisitor.VisitTLBType(context);
            finallistener.VisitTLBType(context);
            visitor.VisitTLBType(context);

            base.EnterTLBType(context);
        }

        /// <summary>
        /// mfc0 or mtc0: one word.
        /// </summary>
        public override void EnterTLBMovType(MIPSAssemblyParser.TLBMovTypeContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            // One word, so a label right after this instruction is stored at Counter + 4 measured
            // from the new value.
            Counter += 4;
            errorvisitor.VisitTLBMovType(context);
            finallistener.VisitTLBMovType(context);
            visitor.VisitTLBMovType(context);

            base.EnterTLBMovType(context);
        }

        // Enter a parse tree produced by the 'mips32code'
        // labeled alternative in MIPSAssemblyBaseListener.MIPSAssemblyParser.mips32code().
        public override void EnterMips32code([NotNull] MIPSAssemblyParser.Mips32codeContext context)
        {
            // Nothing is reset on entering the root, so Counter and the tables carry over from any
            // earlier walk in this process.
            base.EnterMips32code(context);
        }

        // Exit a parse tree produced by the 'mips32code'
        // labeled alternative in MIPSAssemblyBaseListener.MIPSAssemblyParser.mips32code().
        public override void ExitMips32code([NotNull] MIPSAssemblyParser.Mips32codeContext context)
        {
            // No final size or summary is produced on exit; the tables as filled during the walk
            // are the result.
            base.ExitMips32code(context);
        }

        /// <summary>
        /// Records one variable: the name and the raw value text go into the next slot of this
        /// class's tables and of MIPSAssemblyListener's, then a log entry is appended. Counter is
        /// not touched, so a definition takes no space in the address count.
        /// </summary>
        public override void EnterVariableDefinition(MIPSAssemblyParser.VariableDefinitionContext context)
        {
            string VarName = context.TEXT().GetText();
            string VarValue = context.imm().GetText();
            // Prefix keeps the PrefixCheck result for this value text; the stored value itself
            // stays unconverted.
            Prefix = Assembler.PrefixCheck(VarValue);
            // Both indexes are incremented before storing, so slot 0 stays empty and the first
            // definition uses slot 1. Redefining a name adds a new slot instead of replacing the
            // old one, and Array.LastIndexOf lookups then find the newest.
            vn++;
            vo++;
            VariableName[vn] = VarName;
            VariableValue[vo] = VarValue;
            // MIPSAssemblyListener gets the same index and entry, so its tables mirror these slot
            // for slot as long as nothing else writes them.
            MIPSAssemblyListener.vn = vn;
            MIPSAssemblyListener.vo = vo;
            MIPSAssemblyListener.VariableName[MIPSAssemblyListener.vn] = VariableName[vn];
            MIPSAssemblyListener.VariableValue[MIPSAssemblyListener.vo] = VariableValue[vo];
            // Logs is a relative path, so it is resolved against the current working directory,
            // not the source file's folder.
            if (Directory.Exists("Logs"))
            {
                // The first variable of the run removes the log of an earlier run before appending.
                if (vn == 1 && File.Exists("Logs/Variable_Log_" + currentfile + ".txt"))
                {
                    File.Delete("Logs/Variable_Log_" + currentfile + ".txt");
                }
                using (StreamWriter w = File.AppendText("Logs/Variable_Log_" + currentfile + ".txt"))
                {
                    // variableHeaderWritten is static, so the header goes only into the first
                    // variable log write of the process. Later writes, which start from an empty
                    // file, have no header.
                    if (variableHeaderWritten == false)
                    {
                        w.WriteLine("Variables:");
                        w.WriteLine("==========");
                        variableHeaderWritten = true;
                    }
                    w.WriteLine("\nVariable found, Name: " + VariableName[vn]);
                    // The value text is logged exactly as written, not as a converted number.
                    string variableValueText = VariableValue[vo];
                    w.WriteLine(String.Concat("Variable Content is: ", variableValueText, '\n'));
                    w.WriteLine("");
                }
            }
            else if (Directory.Exists("Logs") == false)
            {
                // The folder was just created, so no earlier log can be in it and the delete step
                // of the other branch is not needed.
                Directory.CreateDirectory("Logs");
                using (StreamWriter w = File.AppendText("Logs/Variable_Log_" + currentfile + ".txt"))
                {
                    if (variableHeaderWritten == false)
                    {
                        w.WriteLine("Variables:");
                        w.WriteLine("==========");
                        variableHeaderWritten = true;
                    }
                    w.WriteLine("\nVariable found, Name: " + VariableName[vn]);
                    string variableValueText = VariableValue[vo];
                    w.WriteLine(String.Concat("Variable Content is: ", variableValueText, '\n'));
                    w.WriteLine("");
                }
            }
            base.EnterVariableDefinition(context);
        }

        /// <summary>
        /// Parses the named file on its own and walks it with a new ReadVariables before the walk
        /// of the including file goes on, so labels and variables of the included code land in the
        /// same static tables in source order. The include statement itself adds nothing to
        /// Counter.
        /// </summary>
        public override void EnterIncludeTypeInstruction(MIPSAssemblyParser.IncludeTypeInstructionContext context)
        {
            string includeArg = context.ascii().GetText();
            string includeArgTrimmed = includeArg.TrimStart(new char[] { '"' });
            // Only quote characters at the ends are removed, all of them on each side; a quoted
            // lib.asm becomes lib.asm, and quotes inside the name stay.
            string includePath = includeArgTrimmed.TrimEnd(new char[] { '"' });
            // The file is resolved against the folder of the main assembly file, not against the
            // including file. An include inside an included file still
            // looks in the main file's folder.
            includePath = System.IO.Path.GetDirectoryName(MainRoutine.asmfilepath) + Path.DirectorySeparatorChar + includePath;
            // A missing file stops the program: after a message and a line from the console (none
            // when input is redirected), the process exits with code -23.
            if (File.Exists(includePath) == false)
            {
                Console.WriteLine("Included file: " + includePath + " does not exist. Check name or specify path");
                Console.Read();
                Environment.Exit(-23);
            }
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            using StreamReader SourceStream = new StreamReader(includePath);
            // The whole file is read into one string before lexing; the reader is disposed when
            // the method returns, after the nested walk.
            AntlrInputStream includeInput = new AntlrInputStream(SourceStream.ReadToEnd());
            MIPSAssemblyLexer includeLexer = new MIPSAssemblyLexer(includeInput);
            CommonTokenStream commonTokenStream = new CommonTokenStream(includeLexer);
            MIPSAssemblyParser includeParser = new MIPSAssemblyParser(commonTokenStream);
            // Lexer and parser errors from the included file go to the object held in
            // MIPSAssemblyVisitor.prg.
            includeLexer.AddErrorListener(MIPSAssemblyVisitor.prg);
            includeParser.AddErrorListener(MIPSAssemblyVisitor.prg);
            Console.WriteLine(""); // fixes double line thing
            Console.WriteLine("Included File: " + includePath);
            Console.WriteLine("=============================");
            // Console output made while parsing, such as from the error listener, appears between
            // the two separator lines.
            var tree = includeParser.mips32code();
            Console.WriteLine("=============================\n");
            // Any include found inside the included tree runs this method again on the nested
            // walker, so included files can themselves include others.
            ReadVariables includeListener = new ReadVariables();
            // Counter is shared, so the rest of the including file continues after the included
            // code. After a syntax error nothing more is written, so its tree is not walked.
            if (Debugger.IsErrorAvailable == false)
                walker.Walk(includeListener, tree);
            base.EnterIncludeTypeInstruction(context);
        }

        /// <summary>
        /// Records a label at the address of the statement that follows it and logs it. Like a
        /// variable definition it adds nothing to Counter, so several labels in a row share one
        /// address.
        /// </summary>
        public override void EnterLabelDefinition(MIPSAssemblyParser.LabelDefinitionContext context)
        {
            string LabelText = context.TEXT().GetText();
            // Counter is the address of the last word counted, so the next instruction is at
            // Counter + 4. After two 4-byte instructions Counter is 4, and a label there is stored
            // as 8.
            labelpos = Counter + 4;
            // ln and lo move together, so a label's name and address share an index; a repeated
            // label name gets a second entry rather than replacing the first.
            ln++;
            lo++;
            LabelName[ln] = LabelText;
            LabelOffset[lo] = labelpos;
            MIPSAssemblyListener.ln = ln;
            MIPSAssemblyListener.lo = lo;
            MIPSAssemblyListener.LabelName[MIPSAssemblyListener.ln] = LabelName[ln];
            MIPSAssemblyListener.LabelOffset[MIPSAssemblyListener.lo] = LabelOffset[lo];
            // MIPSAssemblyListener.Counter is set to the current Counter, not to labelpos, so it
            // is 4 below the stored label address.
            MIPSAssemblyListener.Counter = Counter;
            if (Directory.Exists("Logs"))
            {
                // The per-file label log is removed only on the first label of the process; later
                // labels, including those from included files, append to it.
                if (ln == 1 && File.Exists("Logs/Label_Log_" + currentfile + ".txt"))
                {
                    // The first label of the run removes the log of an earlier run before
                    // appending.
                    File.Delete("Logs/Label_Log_" + currentfile + ".txt");
                }
                using (StreamWriter w = File.AppendText("Logs/Label_Log_" + currentfile + ".txt"))
                {
                    // labelHeaderWritten is static, so the header appears only in the first label
                    // log write of the process.
                    if (labelHeaderWritten == false)
                    {
                        w.WriteLine("Labels:");
                        w.WriteLine("=======");
                        labelHeaderWritten = true;
                    }
                    w.WriteLine("\n============================");
                    w.WriteLine("\nLabel found, Name: " + LabelName[ln]);
                    // The address is logged in uppercase hex without leading zeros: 8 is written
                    // as 0x8, 256 as 0x100, and a negative value prints as the 16 hex digits of
                    // its two's complement.
                    string labelAddressHex = labelpos.ToString("X");
                    w.WriteLine(String.Concat("Label Address is: 0x", labelAddressHex, '\n'));
                    w.WriteLine(String.Concat("============================"));
                    w.WriteLine("");
                    labelLogged = true;
                }
            }
            else if (Directory.Exists("Logs") == false)
            {
                // The folder is new, so there is no earlier label log to remove before appending.
                Directory.CreateDirectory("Logs");
                using (StreamWriter w = File.AppendText("Logs/Label_Log_" + currentfile + ".txt"))
                {
                    if (labelHeaderWritten == false)
                    {
                        w.WriteLine("Labels:");
                        w.WriteLine("=======");
                        labelHeaderWritten = true;
                    }
                    w.WriteLine("\n============================");
                    w.WriteLine("\nLabel found, Name: " + LabelName[ln]);
                    string labelAddressHex = labelpos.ToString("X");
                    w.WriteLine(String.Concat("Label Address is: 0x", labelAddressHex, '\n'));
                    w.WriteLine(String.Concat("============================"));
                    w.WriteLine("");
                    labelLogged = true;
                }
            }
            base.EnterLabelDefinition(context);
        }

        /// <summary>
        /// Sets Counter rather than adding to it: statements before the org keep their addresses
        /// and those after it start at the target. For a target read as hex 100, Counter becomes
        /// 252, the next 4-byte instruction moves it to 256, and a label placed right after the org
        /// is stored as 256.
        /// </summary>
        public override void EnterORGTypeInstruction(MIPSAssemblyParser.ORGTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            string context_1 = context.OPCODE_ORGTYPE().GetText();
            string context_string = context.target().GetText();
            // PrefixReplace must leave bare hex digits: NumberStyles.HexNumber accepts no 0x
            // prefix and no sign, so other text makes int.Parse throw FormatException.
            context_string = Assembler.PrefixReplace(context_string);
            // Counter becomes the word before the target, so the next 4-byte instruction is counted
            // at the target. Parsing into int means 80000000 to FFFFFFFF come back negative.
            // More than 8 significant digits throws OverflowException.
            Counter = int.Parse(context_string, NumberStyles.HexNumber) - 4;
            errorvisitor.VisitORGTypeInstruction(context);
            finallistener.VisitORGTypeInstruction(context);
            visitor.VisitORGTypeInstruction(context);

            base.EnterORGTypeInstruction(context);
        }

        /// <summary>
        /// Sizes a raw hex block by its digit count, two digits per byte, instead of by words.
        /// </summary>
        public override void EnterHexWriteInstruction(MIPSAssemblyParser.HexWriteInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            string context_string = context.rawhex().GetText();
            // Braces and every whitespace run are removed first, so only the digits count: {12 34
            // 56} becomes 123456, six digits, three bytes.
            context_string = context_string.Replace("{", string.Empty);
            context_string = context_string.Replace("}", string.Empty);
            context_string = Regex.Replace(context_string, @"\s+", "");
            // Integer division drops an odd last digit, so five digits add 2. Counter is not
            // rounded to a word boundary, so a following 4-byte instruction can get an address
            // that is not a multiple of 4.
            Counter += ((context_string.Length) / 2);
            errorvisitor.VisitHexWriteInstruction(context);
            finallistener.VisitHexWriteInstruction(context);
            visitor.VisitHexWriteInstruction(context);

            base.EnterHexWriteInstruction(context);
        }

        /// <summary>
        /// ascii directive. Its size is the length of the text between the quotes.
        /// </summary>
        public override void EnterASCIITypeInstruction(MIPSAssemblyParser.ASCIITypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            // GetText returns the literal as written, quotes included, so any backslash sequence
            // counts one per source character, and Length counts UTF-16 units rather than encoded
            // bytes.
            string context_string = context.ascii().GetText();
            // This adds the text length without its quotes: a quoted hi adds 2. Counter is not
            // rounded afterwards.
            Counter += context_string.Length - 2;
            // From the initial -4 a quoted hi leaves Counter at -2, so a label right after is
            // stored as 2.
            errorvisitor.VisitASCIITypeInstruction(context);
            finallistener.VisitASCIITypeInstruction(context);
            visitor.VisitASCIITypeInstruction(context);

            base.EnterASCIITypeInstruction(context);
        }

        /// <summary>
        /// asciiz directive. It uses the same size formula as ascii, plus one byte for the
        /// terminator.
        /// </summary>
        public override void EnterASCIIZTypeInstruction(MIPSAssemblyParser.ASCIIZTypeInstructionContext context)
        {
            StreamReader SourceStream = new StreamReader(MIPSAssemblyIncludeListener.SourcePath);
            input = new AntlrInputStream(SourceStream);
            lexer = new MIPSAssemblyLexer(input);
            CommonTokenStream commonTokenStream = new CommonTokenStream(lexer);
            parser = new MIPSAssemblyParser(commonTokenStream);
            errorvisitor = new MIPSAssemblyErrorVisitor();
            listener = new MIPSAssemblyListener();
            finallistener = new MIPSAssemblyFinalListener();
            prefixlistener = new MIPSAssemblyPrefixListener();
            var tree = parser.mips32code();
            var visitor = new MIPSAssemblyVisitor();
            var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
            File.Delete("Logs/Variable_Log.txt");
            File.Delete("Logs/Label_Log.txt");
            // The text is measured exactly as in the ascii handler, quotes and backslash sequences
            // counted as written.
            string context_string = context.ascii().GetText();
            // As in the ascii handler, plus the NUL terminator: a quoted hi adds 3.
            Counter += context_string.Length - 1;
            // From Counter -4 a quoted hi leaves -1, so a label right after is stored as 3, not on
            // a word boundary.
            errorvisitor.VisitASCIIZTypeInstruction(context);
            finallistener.VisitASCIIZTypeInstruction(context);
            visitor.VisitASCIIZTypeInstruction(context);

            base.EnterASCIIZTypeInstruction(context);
        }
    }
}
