namespace BelnoVia {
using System;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using DFA = Antlr4.Runtime.Dfa.DFA;

[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.6")]
[System.CLSCompliant(false)]
public partial class MIPSAssemblyParser : Parser {
	public const int
		T__4=1, T__3=2, T__2=3, T__1=4, T__0=5, WS=6, HEXBYTES=7, LABELD=8, HEX=9, 
		DEC=10, BIN=11, OPCODE_RTYPE=12, OPCODE_RESER=13, OPCODE_RTYPE2=14, OPCODE_SHIFT=15, 
		OPCODE_CLTYPE=16, OPCODE_SYNCTYPE=17, OPCODE_ITYPE=18, OPCODE_BASE=19, 
		OPCODE_LUITYPE=20, OPCODE_BTYPE=21, OPCODE_BTYPE2=22, OPCODE_BTYPE3=23, 
		OPCODE_BTYPE4=24, OPCODE_BTYPE5=25, OPCODE_BTYPE6=26, OPCODE_BTYPE7=27, 
		OPCODE_JTYPE=28, OPCODE_JTYPE2=29, OPCODE_JTYPE3=30, OPCODE_HILOTYPE=31, 
		OPCODE_HILOTYPE2=32, OPCODE_TRAP=33, OPCODE_TRAP2=34, OPCODE_CLATYPE=35, 
		OPCODE_LITYPE=36, OPCODE_MOVTYPE=37, OPCODE_SUBI=38, OPCODE_FRTYPE=39, 
		OPCODE_FMOVTYPE=40, OPCODE_FRTYPE2=41, OPCODE_FBTYPE=42, OPCODE_CONTYPE=43, 
		OPCODE_ORGTYPE=44, OPCODE_ASCII=45, OPCODE_ASCIIZ=46, OPCODE_INCLUDE=47, 
		OPCODE_NOP=48, OPCODE_TLB=49, OPCODE_TLBMOV=50, OPCODE_VR=51, OPCODE_VRMOV=52, 
		OPCODE_LOADSTORE=53, REG=54, HEXWRITE_OPC=55, TREG=56, FREG=57, ELEM=58, 
		QUOTES=59, TEXT=60, COMMA=61, LINE_COMMENT=62, BLOCK_COMMENT=63, NEWLINE=64, 
		OPCODE_BASE2=65;
	public const int
		RULE_mips32code = 0, RULE_instruction = 1, RULE_rawhex = 2, RULE_imm = 3, 
		RULE_branchoffset = 4, RULE_target = 5, RULE_immhex = 6, RULE_immdec = 7, 
		RULE_immbin = 8, RULE_rs = 9, RULE_rt = 10, RULE_rd = 11, RULE_base = 12, 
		RULE_ts = 13, RULE_fs = 14, RULE_ft = 15, RULE_fd = 16, RULE_vs = 17, 
		RULE_vt = 18, RULE_vd = 19, RULE_labelname = 20, RULE_varname = 21, RULE_ascii = 22;

	public override string GrammarFileName { get { return "MIPSAssembly.g4"; } }

	public override string[] TokenNames { get { return tokenNames; } }

	public override string[] RuleNames { get { return ruleNames; } }

	public override string SerializedAtn { get { return _serializedATN; } }

	public MIPSAssemblyParser(ITokenStream input)
		: base(input)
	{
		_interp = new ParserATNSimulator(this,_ATN);
	}

	[RuleVersion(0)]
	public Mips32codeContext mips32code() {
		Mips32codeContext _localctx = new Mips32codeContext(_ctx, State);
		EnterRule(_localctx, 0, RULE_mips32code);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 47;
			_errHandler.Sync(this);
			_la = _input.La(1);
			do {
				{
				{
				State = 46; instruction();
				}
				}
				State = 49;
				_errHandler.Sync(this);
				_la = _input.La(1);
			} while ( ((((_la - 3)) & ~0x3f) == 0 && ((1L << (_la - 3)) & ((1L << (T__2 - 3)) | (1L << (OPCODE_RTYPE - 3)) | (1L << (OPCODE_RESER - 3)) | (1L << (OPCODE_RTYPE2 - 3)) | (1L << (OPCODE_SHIFT - 3)) | (1L << (OPCODE_CLTYPE - 3)) | (1L << (OPCODE_SYNCTYPE - 3)) | (1L << (OPCODE_ITYPE - 3)) | (1L << (OPCODE_BASE - 3)) | (1L << (OPCODE_LUITYPE - 3)) | (1L << (OPCODE_BTYPE - 3)) | (1L << (OPCODE_BTYPE2 - 3)) | (1L << (OPCODE_BTYPE3 - 3)) | (1L << (OPCODE_BTYPE4 - 3)) | (1L << (OPCODE_BTYPE5 - 3)) | (1L << (OPCODE_BTYPE6 - 3)) | (1L << (OPCODE_BTYPE7 - 3)) | (1L << (OPCODE_JTYPE - 3)) | (1L << (OPCODE_JTYPE2 - 3)) | (1L << (OPCODE_JTYPE3 - 3)) | (1L << (OPCODE_HILOTYPE - 3)) | (1L << (OPCODE_HILOTYPE2 - 3)) | (1L << (OPCODE_TRAP - 3)) | (1L << (OPCODE_TRAP2 - 3)) | (1L << (OPCODE_CLATYPE - 3)) | (1L << (OPCODE_LITYPE - 3)) | (1L << (OPCODE_MOVTYPE - 3)) | (1L << (OPCODE_SUBI - 3)) | (1L << (OPCODE_FRTYPE - 3)) | (1L << (OPCODE_FMOVTYPE - 3)) | (1L << (OPCODE_FRTYPE2 - 3)) | (1L << (OPCODE_FBTYPE - 3)) | (1L << (OPCODE_CONTYPE - 3)) | (1L << (OPCODE_ORGTYPE - 3)) | (1L << (OPCODE_ASCII - 3)) | (1L << (OPCODE_ASCIIZ - 3)) | (1L << (OPCODE_INCLUDE - 3)) | (1L << (OPCODE_NOP - 3)) | (1L << (OPCODE_TLB - 3)) | (1L << (OPCODE_TLBMOV - 3)) | (1L << (OPCODE_VR - 3)) | (1L << (OPCODE_VRMOV - 3)) | (1L << (OPCODE_LOADSTORE - 3)) | (1L << (HEXWRITE_OPC - 3)) | (1L << (TEXT - 3)) | (1L << (OPCODE_BASE2 - 3)))) != 0) );
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}
}
} // namespace BelnoVia
