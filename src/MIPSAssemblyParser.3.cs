using System;
using System.IO;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using DFA = Antlr4.Runtime.Dfa.DFA;

namespace BelnoVia {
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.3")]
[System.CLSCompliant(false)]
public partial class MIPSAssemblyParser : Parser {
	public static readonly string[] tokenNames = {
		"<INVALID>", "']'", "')'", "'['", "'('", "'@'", "WS", "HEXBYTES", "':'", 
		"HEX", "DEC", "BIN", "OPCODE_RTYPE", "OPCODE_RESER", "OPCODE_RTYPE2", 
		"OPCODE_SHIFT", "OPCODE_CLTYPE", "OPCODE_SYNCTYPE", "OPCODE_ITYPE", "OPCODE_BASE", 
		"OPCODE_LUITYPE", "OPCODE_BTYPE", "OPCODE_BTYPE2", "OPCODE_BTYPE3", "OPCODE_BTYPE4", 
		"OPCODE_BTYPE5", "OPCODE_BTYPE6", "OPCODE_BTYPE7", "OPCODE_JTYPE", "OPCODE_JTYPE2", 
		"OPCODE_JTYPE3", "OPCODE_HILOTYPE", "OPCODE_HILOTYPE2", "OPCODE_TRAP", 
		"OPCODE_TRAP2", "OPCODE_CLATYPE", "OPCODE_LITYPE", "OPCODE_MOVTYPE", "OPCODE_SUBI", 
		"OPCODE_FRTYPE", "OPCODE_FMOVTYPE", "OPCODE_FRTYPE2", "OPCODE_FBTYPE", 
		"OPCODE_CONTYPE", "OPCODE_ORGTYPE", "OPCODE_ASCII", "OPCODE_ASCIIZ", "OPCODE_INCLUDE", 
		"OPCODE_NOP", "OPCODE_TLB", "OPCODE_TLBMOV", "OPCODE_VR", "OPCODE_VRMOV", 
		"OPCODE_LOADSTORE", "REG", "HEXWRITE_OPC", "TREG", "FREG", "ELEM", "QUOTES", 
		"TEXT", "','", "LINE_COMMENT", "BLOCK_COMMENT", "NEWLINE", "OPCODE_BASE2"
	};
	public static readonly string[] ruleNames = {
		"mips32code", "instruction", "rawhex", "imm", "branchoffset", "target", 
		"immhex", "immdec", "immbin", "rs", "rt", "rd", "base", "ts", "fs", "ft", 
		"fd", "vs", "vt", "vd", "labelname", "varname", "ascii"
	};

	public override string GrammarFileName { get { return "MIPSAssembly.g4"; } }

	public override string[] TokenNames { get { return tokenNames; } }

	public override string[] RuleNames { get { return ruleNames; } }


	#if !PORTABLE
	public MIPSAssemblyParser(ITokenStream input)
		: this(input, Console.Out, Console.Error) { }

	public MIPSAssemblyParser(ITokenStream input, TextWriter output, TextWriter errorOutput)
		: base(input, output, errorOutput)
	{
		Interpreter = new ParserATNSimulator(this, _ATN);
	}
	#endif

	[NotNull]
	public ITokenStream TokenStream {
		get { return (ITokenStream)InputStream; }
	}

	public static readonly string _serializedATN =
		"";
	public static readonly ATN _ATN =
		new ATNDeserializer().Deserialize(_serializedATN.ToCharArray());
}
} // namespace BelnoVia
