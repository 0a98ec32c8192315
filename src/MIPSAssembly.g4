grammar MIPSAssembly;

mips32code
	: (instruction)+
	;

instruction
	: OPCODE_RTYPE rd COMMA rs COMMA rt	# RTypeInstruction
	| OPCODE_RESER rd COMMA rt COMMA rs	# RTypeReservedInstruction
	| OPCODE_RTYPE2 rs COMMA rt	# MulDivInstruction
	| OPCODE_SHIFT rd COMMA rt COMMA imm	# ShiftTypeInstruction
	| OPCODE_CLTYPE	# CLTypeInstruction
	| OPCODE_SYNCTYPE	# SyncTypeInstruction
	| OPCODE_CLATYPE rt	# ClearTypeInstruction
	| OPCODE_ITYPE rt COMMA rs COMMA imm	# ITypeInstruction
	| OPCODE_BASE rt COMMA imm '(' base ')'	# BaseTypeInstruction
	| OPCODE_BASE2 rt COMMA imm '(' base ')'	# BaseUnsignedTypeInstruction
	| OPCODE_LUITYPE rt COMMA imm	# LuiTypeInstruction
	| OPCODE_ITYPE rt COMMA rs COMMA '@' varname	# ITypeInstructionVariable
	| OPCODE_BASE rt COMMA '@' varname '(' base ')'	# BaseTypeInstructionVariable
	| OPCODE_LUITYPE rt COMMA '@' varname	# LuiTypeInstructionVariable
	| OPCODE_LITYPE rd COMMA imm	# LITypeInstruction
	| OPCODE_LITYPE rd COMMA '@' varname	# LITypeInstructionVariable
	| OPCODE_MOVTYPE rd COMMA rt	# MOVTypeInstruction
	| OPCODE_HILOTYPE rd	# HILOTypeInstruction
	| OPCODE_HILOTYPE2 rs	# HILOType2Instruction
	| OPCODE_SUBI rt COMMA rs COMMA imm	# SubiTypeInstruction
	| OPCODE_SUBI rt COMMA rs COMMA '@' varname	# SubiTypeInstructionVariable
	| OPCODE_BTYPE rs COMMA rt COMMA branchoffset	# BTypeInstruction
	| OPCODE_BTYPE2 rs COMMA branchoffset	# BTypeInstruction2
	| OPCODE_BTYPE3 rd COMMA rs COMMA rt COMMA branchoffset	# BTypeInstruction3
	| OPCODE_BTYPE4 branchoffset	# BTypeInstruction4
	| OPCODE_BTYPE5 rs COMMA branchoffset	# BTypeInstruction5
	| OPCODE_BTYPE6 rd COMMA rs COMMA imm COMMA branchoffset	# BTypeInstruction6
	| OPCODE_BTYPE7 rd COMMA rs COMMA imm COMMA branchoffset	# BTypeInstruction7
	| OPCODE_BTYPE rs COMMA rt COMMA labelname	# BTypeInstructionLabel
	| OPCODE_BTYPE2 rs COMMA labelname	# BTypeInstruction2Label
	| OPCODE_BTYPE3 rd COMMA rs COMMA rt COMMA labelname	# BTypeInstruction3Label
	| OPCODE_BTYPE4 labelname	# BTypeInstruction4Label
	| OPCODE_BTYPE5 rs COMMA labelname	# BTypeInstruction5Label
	| OPCODE_BTYPE6 rd COMMA rs COMMA imm COMMA labelname	# BTypeInstruction6Label
	| OPCODE_BTYPE6 rd COMMA rs COMMA '@' varname COMMA branchoffset	# BTypeInstruction6Variable
	| OPCODE_BTYPE6 rd COMMA rs COMMA '@' varname COMMA labelname	# BTypeInstruction6LabelVariable
	| OPCODE_BTYPE7 rd COMMA rs COMMA imm COMMA labelname	# BTypeInstruction7Label
	| OPCODE_BTYPE7 rd COMMA rs COMMA '@' varname COMMA branchoffset	# BTypeInstruction7Variable
	| OPCODE_BTYPE7 rd COMMA rs COMMA '@' varname COMMA labelname	# BTypeInstruction7LabelVariable
	| OPCODE_JTYPE target	# JTypeInstruction
	| OPCODE_JTYPE2 rs	# JRTypeInstruction
	| OPCODE_JTYPE3 rd COMMA rs	# JALRTypeInstruction
	| OPCODE_JTYPE labelname	# JTypeInstructionLabel
	| OPCODE_JTYPE '@' varname	# JTypeInstructionVariable
	| OPCODE_TRAP rs COMMA imm	# TrapTypeInstruction
	| OPCODE_TRAP2 rs COMMA rt	# TrapTypeInstruction2
	| OPCODE_FRTYPE2 fd COMMA fs	# FRTypeInstruction2
	| OPCODE_FRTYPE fd COMMA fs COMMA ft	# FRTypeInstruction
	| OPCODE_CONTYPE fs COMMA ft	# FConTypeInstruction
	| OPCODE_FMOVTYPE rt COMMA fs	# FMovTypeInstruction
	| OPCODE_FBTYPE branchoffset	# FBTypeInstruction
	| OPCODE_FBTYPE labelname	# FBTypeInstructionLabel
	| HEXWRITE_OPC rawhex	# HexWriteInstruction
	| TEXT LABELD	# LabelDefinition
	| '[' TEXT ']' LABELD imm	# VariableDefinition
	| OPCODE_VR vd COMMA vs COMMA vt	# VRTypeInstruction
	| OPCODE_VR vd COMMA vs COMMA vt '[' ELEM ']'	# VRTypeInstructionEl
	| OPCODE_VRMOV rt COMMA vs	# VMovTypeInstruction
	| OPCODE_VRMOV rt COMMA vs '[' ELEM ']'	# VMovTypeInstructionEl
	| OPCODE_LOADSTORE vt COMMA imm '(' base ')'	# VLoadStoreInstruction
	| OPCODE_LOADSTORE vt '[' ELEM ']' COMMA imm '(' base ')'	# VLoadStoreInstructionEl
	| OPCODE_LOADSTORE vt COMMA '@' varname '(' base ')'	# VLoadStoreInstructionVariable
	| OPCODE_LOADSTORE vt '[' ELEM ']' COMMA '@' varname '(' base ')'	# VLoadStoreInstructionElVariable
	| OPCODE_TLB	# TLBType
	| OPCODE_TLBMOV rd COMMA ts	# TLBMovType
	| OPCODE_INCLUDE ascii	# IncludeTypeInstruction
	| OPCODE_ORGTYPE target	# ORGTypeInstruction
	| OPCODE_ASCII ascii	# ASCIITypeInstruction
	| OPCODE_ASCIIZ ascii	# ASCIIZTypeInstruction
	| OPCODE_NOP	# NOPTypeInstruction
	;

rawhex
	: instruction	# Hexformat
	| HEXBYTES	# Hexbytes
	;

imm
	: instruction	# Immformat
	| immhex	# HexDigit
	| immdec	# DecDigit
	| immbin	# BinDigit
	;

branchoffset
	: instruction	# Branchformat
	| immhex	# HexBranchOffset
	;

target
	: instruction	# Targetformat
	| immhex	# HexTargetOffset
	;

immhex
	: instruction	# Immformat1
	| HEX	# HexValue
	;

immdec
	: instruction	# Immformat2
	| DEC	# DecValue
	;

immbin
	: instruction	# Immformat3
	| BIN	# BinValue
	;

rs
	: instruction	# Rsexpr
	| REG	# Rsreg
	| FREG	# Rsfreg
	;

rt
	: instruction	# Rtexpr
	| REG	# Rtreg
	| FREG	# Rtfreg
	;

rd
	: instruction	# Rdexpr
	| REG	# Rdreg
	| FREG	# Rdfreg
	;

base
	: instruction	# Baseexpr
	| REG	# Basereg
	| FREG	# Basefreg
	;

ts
	: instruction	# Tsexpr
	| TREG	# Tsreg
	;

fs
	: instruction	# Fsexpr
	| FREG	# Fsreg
	;

ft
	: instruction	# Ftexpr
	| FREG	# Ftreg
	;

fd
	: instruction	# Fdexpr
	| FREG	# Fdreg
	;

vs
	: instruction	# Vsexpr
	| REG	# Vsreg
	;

vt
	: instruction	# Vtexpr
	| REG	# Vtreg
	;

vd
	: instruction	# Vdexpr
	| REG	# Vdreg
	;

labelname
	: instruction	# Labelinstruction
	| TEXT	# Labeltext
	;

varname
	: instruction	# Variableinstruction
	| TEXT	# Vartext
	;

ascii
	: instruction	# Asciiformat
	| QUOTES	# Asciistring
	;

T__4
	: ']'
	;

T__3
	: ')'
	;

T__2
	: '['
	;

T__1
	: '('
	;

T__0
	: '@'
	;

WS
	: [ \t]+
	-> skip
	;

HEXBYTES
	: '{' [ \t\r\n0-9a-fA-F]* '}'
	;

LABELD
	: ':'
	;

HEX
	: '0' [xX] [0-9a-fA-F]+
	| '$' [0-9a-fA-F]+
	;

DEC
	: '#' [0-9]+
	;

BIN
	: '%' [01]+
	;

OPCODE_RTYPE
	: A D D
	| A D D U
	| S U B
	| S U B U
	| A N D
	| O R
	| X O R
	| N O R
	| S L T
	| S L T U
	| D A D D
	| D A D D U
	| D S U B
	| D S U B U
	;

OPCODE_RESER
	: S L L V
	| S R L V
	| S R A V
	| D S L L V
	| D S R L V
	| D S R A V
	;

OPCODE_RTYPE2
	: M U L T
	| M U L T U
	| D I V
	| D I V U
	| D M U L T
	| D M U L T U
	| D D I V
	| D D I V U
	;

OPCODE_SHIFT
	: S L L
	| S R L
	| S R A
	| D S L L
	| D S R L
	| D S R A
	| D S L L '3' '2'
	| D S R L '3' '2'
	| D S R A '3' '2'
	;

OPCODE_CLTYPE
	: S Y S C A L L
	| B R E A K
	;

OPCODE_SYNCTYPE
	: S Y N C
	;

OPCODE_ITYPE
	: A D D I
	| A D D I U
	| S L T I
	| S L T I U
	| A N D I
	| O R I
	| X O R I
	| D A D D I
	| D A D D I U
	;

OPCODE_BASE
	: L B
	| L B U
	| L H
	| L H U
	| L W
	| L W U
	| L W L
	| L W R
	| L D
	| L D L
	| L D R
	| L L
	| L L D
	| S B
	| S H
	| S W
	| S W L
	| S W R
	| S D
	| S D L
	| S D R
	| S C
	| S C D
	| L W C '1'
	| L D C '1'
	| S W C '1'
	| S D C '1'
	;

OPCODE_LUITYPE
	: L U I
	;

OPCODE_BTYPE
	: B E Q
	| B N E
	| B E Q L
	| B N E L
	;

OPCODE_BTYPE2
	: B L T Z
	| B G E Z
	| B L T Z L
	| B G E Z L
	| B L T Z A L
	| B G E Z A L
	| B L T Z A L L
	| B G E Z A L L
	;

OPCODE_BTYPE3
	: B G T
	| B L E
	| B G E
	| B L T
	;

OPCODE_BTYPE4
	: B
	| B A L
	;

OPCODE_BTYPE5
	: B L E Z
	| B G T Z
	| B L E Z L
	| B G T Z L
	;

OPCODE_BTYPE6
	: B G T I
	| B L E I
	| B G E I
	| B L T I
	;

OPCODE_BTYPE7
	: B E Q I
	| B N E I
	;

OPCODE_JTYPE
	: J
	| J A L
	;

OPCODE_JTYPE2
	: J R
	;

OPCODE_JTYPE3
	: J A L R
	;

OPCODE_HILOTYPE
	: M F H I
	| M F L O
	;

OPCODE_HILOTYPE2
	: M T H I
	| M T L O
	;

OPCODE_TRAP
	: T G E I
	| T G E I U
	| T L T I
	| T L T I U
	| T E Q I
	| T N E I
	;

OPCODE_TRAP2
	: T G E
	| T G E U
	| T L T
	| T L T U
	| T E Q
	| T N E
	;

OPCODE_CLATYPE
	: C L E A R
	;

OPCODE_LITYPE
	: L I
	;

OPCODE_MOVTYPE
	: M O V E
	;

OPCODE_SUBI
	: S U B I
	| S U B I U
	;

OPCODE_FRTYPE
	: ( A D D | S U B | M U L | D I V ) '.' ( S | D )
	;

OPCODE_FMOVTYPE
	: M F C '1'
	| D M F C '1'
	| C F C '1'
	| M T C '1'
	| D M T C '1'
	| C T C '1'
	;

OPCODE_FRTYPE2
	: ( S Q R T | A B S | M O V | N E G ) '.' ( S | D )
	| ( R O U N D | T R U N C | C E I L | F L O O R ) '.' ( L | W ) '.' ( S | D )
	| C V T '.' ( S | D | W | L ) '.' ( S | D | W | L )
	;

OPCODE_FBTYPE
	: B C '1' F
	| B C '1' T
	| B C '1' F L
	| B C '1' T L
	;

OPCODE_CONTYPE
	: C '.' ( F | U N | E Q | U E Q | O L T | U L T | O L E | U L E | S F | N G L E | S E Q | N G L | L T | N G E | L E | N G T ) '.' ( S | D )
	;

OPCODE_ORGTYPE
	: '.' O R G
	;

OPCODE_ASCII
	: '.' A S C I I
	;

OPCODE_ASCIIZ
	: '.' A S C I I Z
	;

OPCODE_INCLUDE
	: '.' I N C L U D E
	;

OPCODE_NOP
	: N O P
	;

OPCODE_TLB
	: T L B R
	| T L B W I
	| T L B W R
	| T L B P
	| E R E T
	;

OPCODE_TLBMOV
	: M F C '0'
	| M T C '0'
	;

OPCODE_VR
	: V M U L F
	| V M U L U
	| V R N D P
	| V M U L Q
	| V M U D L
	| V M U D M
	| V M U D N
	| V M U D H
	| V M A C F
	| V M A C U
	| V R N D N
	| V M A C Q
	| V M A D L
	| V M A D M
	| V M A D N
	| V M A D H
	| V A D D
	| V S U B
	| V A B S
	| V A D D C
	| V S U B C
	| V S A R
	| V L T
	| V E Q
	| V N E
	| V G E
	| V C L
	| V C H
	| V C R
	| V M R G
	| V A N D
	| V N A N D
	| V O R
	| V N O R
	| V X O R
	| V N X O R
	| V R C P
	| V R C P L
	| V R C P H
	| V M O V
	| V R S Q
	| V R S Q L
	| V R S Q H
	| V N O P
	;

OPCODE_VRMOV
	: M F C '2'
	| M T C '2'
	| C F C '2'
	| C T C '2'
	;

OPCODE_LOADSTORE
	: ( L | S ) ( B | S | L | D | Q | R | P | U | H | F | W | T ) V
	;

REG
	: Z E R O
	| A T
	| V [0-9] | V [1-2] [0-9] | V '3' [01]
	| A [0-3] | T [0-9] | S [0-8] | K [01] | G P
	| S P
	| F P
	| R A
	| R [0-9] | R [1-2] [0-9] | R '3' [01]
	;

HEXWRITE_OPC
	: '.' H E X
	;

TREG
	: I N D E X
	| R A N D O M
	| E N T R Y L O '0'
	| E N T R Y L O '1'
	| C O N T E X T
	| P A G E M A S K
	| W I R E D
	| B A D V A D D R
	| C O U N T
	| E N T R Y H I
	| C O M P A R E
	| S T A T U S
	| C A U S E
	| E P C
	| P R I D
	| C O N F I G
	| L L A D D R
	| W A T C H L O
	| W A T C H H I
	| X C O N T E X T
	| E C C
	| C A C H E E R R
	| T A G L O
	| T A G H I
	| E R R O R E P C
	;

FREG
	: F [0-9] | F [1-2] [0-9] | F '3' [01]
	;

ELEM
	: [0-9] [0-9]? [qQhH]?
	;

QUOTES
	: '"' ~["\r\n]* '"'
	;

TEXT
	: [a-zA-Z_] [a-zA-Z0-9_]*
	;

COMMA
	: ','
	;

LINE_COMMENT
	: '//' ~[\r\n]*
	-> skip
	;

BLOCK_COMMENT
	: '/*' .*? '*/'
	-> skip
	;

NEWLINE
	: [\r\n]+
	-> skip
	;

OPCODE_BASE2
	: L B U
	| L H U
	| L W U
	;

fragment A : [aA] ;
fragment B : [bB] ;
fragment C : [cC] ;
fragment D : [dD] ;
fragment E : [eE] ;
fragment F : [fF] ;
fragment G : [gG] ;
fragment H : [hH] ;
fragment I : [iI] ;
fragment J : [jJ] ;
fragment K : [kK] ;
fragment L : [lL] ;
fragment M : [mM] ;
fragment N : [nN] ;
fragment O : [oO] ;
fragment P : [pP] ;
fragment Q : [qQ] ;
fragment R : [rR] ;
fragment S : [sS] ;
fragment T : [tT] ;
fragment U : [uU] ;
fragment V : [vV] ;
fragment W : [wW] ;
fragment X : [xX] ;
fragment Y : [yY] ;
fragment Z : [zZ] ;
