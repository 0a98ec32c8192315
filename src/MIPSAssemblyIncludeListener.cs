/*
 * Resolves an include directive against the main source file's directory, stops the process if
 * that file is missing, and otherwise parses the included file and walks its tree with
 * ReadVariables. The parse runs between two console banners, so parser output for the included
 * file appears under its name. SourcePath is static and keeps the last include path resolved.
 */
using System;
using System.IO;
using Antlr4.Runtime;
using Antlr4.Runtime.Tree;

namespace BelnoVia
{
    public class MIPSAssemblyIncludeListener : MIPSAssemblyBaseListener
    {
        public static string SourcePath;

        public override void EnterIncludeTypeInstruction(MIPSAssemblyParser.IncludeTypeInstructionContext context)
        {
            string filetoinclude = context.ascii().GetText();
            // TrimStart and TrimEnd remove every leading and trailing quote. For example,
            // "lib.asm" becomes lib.asm, which is then joined to the directory of
            // MainRoutine.asmfilepath.
            SourcePath = filetoinclude.TrimStart('"');
            SourcePath = SourcePath.TrimEnd('"');
            SourcePath = Path.GetDirectoryName(MainRoutine.asmfilepath) + Path.DirectorySeparatorChar + SourcePath;
            if (!File.Exists(SourcePath))
            {
                Console.WriteLine("Included file: " + SourcePath + " does not exist. Check name or specify path");
                // Waits for a line before exiting so the message stays visible when the console
                // window would otherwise close.
                Console.Read();
                Environment.Exit(-23);
            }

            ParseTreeWalker walker = new ParseTreeWalker();
            using StreamReader reader = new StreamReader(SourcePath);
            AntlrInputStream stream = new AntlrInputStream(reader.ReadToEnd());
            MIPSAssemblyLexer lexer = new MIPSAssemblyLexer(stream);
            CommonTokenStream tokens = new CommonTokenStream(lexer);
            MIPSAssemblyParser parser = new MIPSAssemblyParser(tokens);

            Console.WriteLine("");
            Console.WriteLine("Included File: " + SourcePath);
            Console.WriteLine("=============================");
            // Syntax errors found by this call are printed while the banners are open, so they
            // appear between the two lines.
            IParseTree tree = parser.mips32code();
            Console.WriteLine("=============================\n");

            ReadVariables variableReader = new ReadVariables();
            walker.Walk(variableReader, tree);

            base.EnterIncludeTypeInstruction(context);
        }
    }
}
