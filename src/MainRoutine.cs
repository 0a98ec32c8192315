using System;
using System.IO;
using Antlr4.Runtime;
using Antlr4.Runtime.Tree;

namespace BelnoVia
{
    /// <summary>
    /// The start: BelnoVia source.asm output.bin. The first pass (MIPSAssemblyListener) finds the
    /// label addresses and constants, then ReadVariables sends every instruction through the
    /// checks and MIPSAssemblyVisitor, which writes the words to fs. It also prints the syntax
    /// errors of the lexer and parser with their line; after one no word is written.
    /// </summary>
    class MainRoutine : BaseErrorListener, IAntlrErrorListener<int>
    {
        public static string asmfilepath;
        public FileStream fs;

        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("Usage: BelnoVia <source.asm> <output.bin>");
                return 1;
            }

            asmfilepath = Path.GetFullPath(args[0]);
            MIPSAssemblyIncludeListener.SourcePath = asmfilepath;
            Directory.CreateDirectory("Logs");

            MainRoutine prg = new MainRoutine();
            prg.fs = new FileStream(args[1], FileMode.Create, FileAccess.ReadWrite);
            MIPSAssemblyVisitor.prg = prg;

            MIPSAssemblyLexer lexer = new MIPSAssemblyLexer(new AntlrInputStream(File.ReadAllText(asmfilepath)));
            lexer.AddErrorListener(prg);
            MIPSAssemblyParser parser = new MIPSAssemblyParser(new CommonTokenStream(lexer));
            parser.AddErrorListener(prg);
            IParseTree tree = parser.mips32code();
            if (Debugger.IsErrorAvailable)
            {
                prg.fs.Close();
                return 1;
            }

            ParseTreeWalker walker = new ParseTreeWalker();
            walker.Walk(new MIPSAssemblyListener(), tree);

            // Label variables to be imported from the Listener.
            MIPSAssemblyVisitor.LabelName = MIPSAssemblyListener.LabelName;
            MIPSAssemblyVisitor.LabelOffset = MIPSAssemblyListener.LabelOffset;
            MIPSAssemblyVisitor.ln = MIPSAssemblyListener.ln;
            MIPSAssemblyVisitor.lo = MIPSAssemblyListener.lo;
            MIPSAssemblyVisitor.VariableName = MIPSAssemblyListener.VariableName;
            MIPSAssemblyVisitor.VariableValue = MIPSAssemblyListener.VariableValue;

            walker.Walk(new ReadVariables(), tree);
            prg.fs.Close();
            return Debugger.IsErrorAvailable ? 1 : 0;
        }

        public override void SyntaxError(IRecognizer recognizer, IToken offendingSymbol, int line, int charPositionInLine, string msg, RecognitionException e)
        {
            Console.WriteLine("line " + line + ":" + charPositionInLine + " " + msg);
            Debugger.IsErrorAvailable = true;
        }

        public void SyntaxError(IRecognizer recognizer, int offendingSymbol, int line, int charPositionInLine, string msg, RecognitionException e)
        {
            SyntaxError(recognizer, (IToken)null, line, charPositionInLine, msg, e);
        }
    }
}
