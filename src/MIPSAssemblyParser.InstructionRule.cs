/*
 * Recognises one line of assembly from a token stream and builds a parse-tree node. The node's
 * concrete context type records which statement form matched. instruction() is the entry point: it
 * predicts one of seventy alternatives, then consumes the opening token and calls the operand
 * rules in written order. rawhex(), imm() and branchoffset() are operand rules that choose among
 * their own alternatives. All four rules share the parser's current context and its State field,
 * which the error handler reads. Every rule catches recognition errors, records them on the
 * returned context, recovers and still returns a node, so a failed match shows on that field
 * rather than as a thrown exception.
 */
namespace BelnoVia {
    using System;
    using Antlr4.Runtime;
    using Antlr4.Runtime.Atn;
    using Antlr4.Runtime.Misc;
    using DFA = Antlr4.Runtime.Dfa.DFA;
    using CultureInfo = System.Globalization.CultureInfo;
    using ApplicationException = System.ApplicationException;

    public partial class MIPSAssemblyParser : Parser {
		/// <summary>
		/// Parses one statement. The opening token alone often cannot decide the form, because many
		/// alternatives share it and differ only in a later operand. Each branch therefore starts
		/// only after AdaptivePredict has chosen an alternative. Each branch then swaps in a
		/// labeled context subclass, so the type of the returned node tells which form matched.
		/// </summary>
		[RuleVersion(0)]
		public InstructionContext instruction() {
			// The context is created with the caller's context as parent and with the invoking
			// State, so error recovery can tell where this rule was entered from.
			InstructionContext _localctx = new InstructionContext(_ctx, State);
			// Makes this context current on entry; it is paired with the ExitRule call in the
			// finally block, which must run on every path.
			EnterRule(_localctx, 2, RULE_instruction);
			try {
				// State marks the decision point before prediction. Each later State assignment
				// tracks the parser's position, so error reports and recovery know which element
				// was expected.
				State = 443;
				// Decision 1 returns the number of the single form that fits the upcoming tokens,
				// or throws a NoViableAltException that is caught below. Example: OPCODE_ITYPE, rt,
				// comma, rs, comma opens both case 8 and case 12, and only the next token ('@'
				// then a variable name, or an immediate) settles it, so one token of lookahead
				// would not be enough.
				switch ( Interpreter.AdaptivePredict(_input, 1, _ctx) ) {
				case 1:
					// The labeled context must be swapped in before EnterOuterAlt, which makes it
					// the current context and, when trees are built, puts it under the parent in
					// place of the plain context.
					_localctx = new RTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 1);
					{
					// Three-register form, read in the order rd, rs, rt, with a comma token
					// between each.
					State = 51; Match(OPCODE_RTYPE);
					State = 52; rd();
					State = 53; Match(COMMA);
					State = 54; rs();
					State = 55; Match(COMMA);
					State = 56; rt();
					}
					break;

				case 2:
					_localctx = new RTypeReservedInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 2);
					{
					// Same shape as case 1, but the operands are written rd, rt, rs, so code
					// reading this node must not assume case 1's order.
					State = 58; Match(OPCODE_RESER);
					State = 59; rd();
					State = 60; Match(COMMA);
					State = 61; rt();
					State = 62; Match(COMMA);
					State = 63; rs();
					}
					break;

				case 3:
					_localctx = new MulDivInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 3);
					{
					// Two source registers only, with no destination register.
					State = 65; Match(OPCODE_RTYPE2);
					State = 66; rs();
					State = 67; Match(COMMA);
					State = 68; rt();
					}
					break;

				case 4:
					_localctx = new ShiftTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 4);
					{
					// The third operand is an immediate rather than a register, read as rd, rt,
					// imm.
					State = 70; Match(OPCODE_SHIFT);
					State = 71; rd();
					State = 72; Match(COMMA);
					State = 73; rt();
					State = 74; Match(COMMA);
					State = 75; imm();
					}
					break;

				case 5:
					_localctx = new CLTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 5);
					{
					// No operands follow; the opening token is the whole statement, as in case 6.
					State = 77; Match(OPCODE_CLTYPE);
					}
					break;

				case 6:
					_localctx = new SyncTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 6);
					{
					State = 78; Match(OPCODE_SYNCTYPE);
					}
					break;

				case 7:
					_localctx = new ClearTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 7);
					{
					// A single rt operand follows the opening token.
					State = 79; Match(OPCODE_CLATYPE);
					State = 80; rt();
					}
					break;

				case 8:
					_localctx = new ITypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 8);
					{
					// Register, register, immediate form. Case 12 shares this opening token and
					// these registers and differs only in the last operand.
					State = 81; Match(OPCODE_ITYPE);
					State = 82; rt();
					State = 83; Match(COMMA);
					State = 84; rs();
					State = 85; Match(COMMA);
					State = 86; imm();
					}
					break;

				case 9:
					_localctx = new BaseTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 9);
					{
					// Offset form: rt, then an immediate, then the base register enclosed between
					// '(' and ')'. Case 10 is identical except for its opening token.
					State = 88; Match(OPCODE_BASE);
					State = 89; rt();
					State = 90; Match(COMMA);
					State = 91; imm();
					State = 92; Match(T__1);
					State = 93; @base();
					State = 94; Match(T__3);
					}
					break;

				case 10:
					_localctx = new BaseUnsignedTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 10);
					{
					// Same layout as case 9 under a separate opening token, which gives it its own
					// context type.
					State = 96; Match(OPCODE_BASE2);
					State = 97; rt();
					State = 98; Match(COMMA);
					State = 99; imm();
					State = 100; Match(T__1);
					State = 101; @base();
					State = 102; Match(T__3);
					}
					break;

				case 11:
					_localctx = new LuiTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 11);
					{
					// A destination register and an immediate, with no source register.
					State = 104; Match(OPCODE_LUITYPE);
					State = 105; rt();
					State = 106; Match(COMMA);
					State = 107; imm();
					}
					break;

				case 12:
					_localctx = new ITypeInstructionVariableContext(_localctx);
					EnterOuterAlt(_localctx, 12);
					{
					// '@' followed by a variable name takes the immediate's place.
					State = 109; Match(OPCODE_ITYPE);
					State = 110; rt();
					State = 111; Match(COMMA);
					State = 112; rs();
					State = 113; Match(COMMA);
					State = 114; Match(T__0);
					State = 115; varname();
					}
					break;

				case 13:
					_localctx = new BaseTypeInstructionVariableContext(_localctx);
					EnterOuterAlt(_localctx, 13);
					{
					// A variable takes the place of the offset and is still followed by the
					// enclosed base register.
					State = 117; Match(OPCODE_BASE);
					State = 118; rt();
					State = 119; Match(COMMA);
					State = 120; Match(T__0);
					State = 121; varname();
					State = 122; Match(T__1);
					State = 123; @base();
					State = 124; Match(T__3);
					}
					break;

				case 14:
					_localctx = new LuiTypeInstructionVariableContext(_localctx);
					EnterOuterAlt(_localctx, 14);
					{
					// Variable counterpart of case 11.
					State = 126; Match(OPCODE_LUITYPE);
					State = 127; rt();
					State = 128; Match(COMMA);
					State = 129; Match(T__0);
					State = 130; varname();
					}
					break;

				case 15:
					_localctx = new LITypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 15);
					{
					// rd with an immediate; case 16 shares the opening token and takes a variable
					// instead.
					State = 132; Match(OPCODE_LITYPE);
					State = 133; rd();
					State = 134; Match(COMMA);
					State = 135; imm();
					}
					break;

				case 16:
					_localctx = new LITypeInstructionVariableContext(_localctx);
					EnterOuterAlt(_localctx, 16);
					{
					State = 137; Match(OPCODE_LITYPE);
					State = 138; rd();
					State = 139; Match(COMMA);
					State = 140; Match(T__0);
					State = 141; varname();
					}
					break;

				case 17:
					_localctx = new MOVTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 17);
					{
					// Two-register form, rd then rt.
					State = 143; Match(OPCODE_MOVTYPE);
					State = 144; rd();
					State = 145; Match(COMMA);
					State = 146; rt();
					}
					break;

				case 18:
					_localctx = new HILOTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 18);
					{
					// Cases 18 and 19 each take one register: rd after one opening token, rs after
					// the other.
					State = 148; Match(OPCODE_HILOTYPE);
					State = 149; rd();
					}
					break;

				case 19:
					_localctx = new HILOType2InstructionContext(_localctx);
					EnterOuterAlt(_localctx, 19);
					{
					State = 150; Match(OPCODE_HILOTYPE2);
					State = 151; rs();
					}
					break;

				case 20:
					_localctx = new SubiTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 20);
					{
					// Same operand layout as case 8 under its own opening token and context type;
					// case 21 is its variable form.
					State = 152; Match(OPCODE_SUBI);
					State = 153; rt();
					State = 154; Match(COMMA);
					State = 155; rs();
					State = 156; Match(COMMA);
					State = 157; imm();
					}
					break;

				case 21:
					_localctx = new SubiTypeInstructionVariableContext(_localctx);
					EnterOuterAlt(_localctx, 21);
					{
					State = 159; Match(OPCODE_SUBI);
					State = 160; rt();
					State = 161; Match(COMMA);
					State = 162; rs();
					State = 163; Match(COMMA);
					State = 164; Match(T__0);
					State = 165; varname();
					}
					break;

				case 22:
					_localctx = new BTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 22);
					{
					// rs, rt and a hex offset. Case 29 has the same opening token and registers
					// but ends in a label name, so prediction must reach the final operand to
					// choose between them.
					State = 167; Match(OPCODE_BTYPE);
					State = 168; rs();
					State = 169; Match(COMMA);
					State = 170; rt();
					State = 171; Match(COMMA);
					State = 172; branchoffset();
					}
					break;

				case 23:
					_localctx = new BTypeInstruction2Context(_localctx);
					EnterOuterAlt(_localctx, 23);
					{
					// One register and an offset; case 30 is the label form.
					State = 174; Match(OPCODE_BTYPE2);
					State = 175; rs();
					State = 176; Match(COMMA);
					State = 177; branchoffset();
					}
					break;

				case 24:
					_localctx = new BTypeInstruction3Context(_localctx);
					EnterOuterAlt(_localctx, 24);
					{
					// Three registers before the offset, rd, rs, rt.
					State = 179; Match(OPCODE_BTYPE3);
					State = 180; rd();
					State = 181; Match(COMMA);
					State = 182; rs();
					State = 183; Match(COMMA);
					State = 184; rt();
					State = 185; Match(COMMA);
					State = 186; branchoffset();
					}
					break;

				case 25:
					_localctx = new BTypeInstruction4Context(_localctx);
					EnterOuterAlt(_localctx, 25);
					{
					// The offset is the only operand.
					State = 188; Match(OPCODE_BTYPE4);
					State = 189; branchoffset();
					}
					break;

				case 26:
					_localctx = new BTypeInstruction5Context(_localctx);
					EnterOuterAlt(_localctx, 26);
					{
					// One register and an offset; case 33 is the label form.
					State = 190; Match(OPCODE_BTYPE5);
					State = 191; rs();
					State = 192; Match(COMMA);
					State = 193; branchoffset();
					}
					break;

				case 27:
					_localctx = new BTypeInstruction6Context(_localctx);
					EnterOuterAlt(_localctx, 27);
					{
					// rd, rs, an immediate, then an offset. This opening token serves four forms
					// from two choices: an immediate or a variable in the third slot, and an
					// offset or a label in the last (cases 27, 34, 35, 36).
					State = 195; Match(OPCODE_BTYPE6);
					State = 196; rd();
					State = 197; Match(COMMA);
					State = 198; rs();
					State = 199; Match(COMMA);
					State = 200; imm();
					State = 201; Match(COMMA);
					State = 202; branchoffset();
					}
					break;

				case 28:
					_localctx = new BTypeInstruction7Context(_localctx);
					EnterOuterAlt(_localctx, 28);
					{
					// Same four-way split as case 27, across cases 28, 37, 38 and 39.
					State = 204; Match(OPCODE_BTYPE7);
					State = 205; rd();
					State = 206; Match(COMMA);
					State = 207; rs();
					State = 208; Match(COMMA);
					State = 209; imm();
					State = 210; Match(COMMA);
					State = 211; branchoffset();
					}
					break;

				case 29:
					_localctx = new BTypeInstructionLabelContext(_localctx);
					EnterOuterAlt(_localctx, 29);
					{
					// A branch target can be written as a label name instead of a hex offset.
					State = 213; Match(OPCODE_BTYPE);
					State = 214; rs();
					State = 215; Match(COMMA);
					State = 216; rt();
					State = 217; Match(COMMA);
					State = 218; labelname();
					}
					break;

				case 30:
					_localctx = new BTypeInstruction2LabelContext(_localctx);
					EnterOuterAlt(_localctx, 30);
					{
					State = 220; Match(OPCODE_BTYPE2);
					State = 221; rs();
					State = 222; Match(COMMA);
					State = 223; labelname();
					}
					break;

				case 31:
					_localctx = new BTypeInstruction3LabelContext(_localctx);
					EnterOuterAlt(_localctx, 31);
					{
					State = 225; Match(OPCODE_BTYPE3);
					State = 226; rd();
					State = 227; Match(COMMA);
					State = 228; rs();
					State = 229; Match(COMMA);
					State = 230; rt();
					State = 231; Match(COMMA);
					State = 232; labelname();
					}
					break;

				case 32:
					_localctx = new BTypeInstruction4LabelContext(_localctx);
					EnterOuterAlt(_localctx, 32);
					{
					State = 234; Match(OPCODE_BTYPE4);
					State = 235; labelname();
					}
					break;

				case 33:
					_localctx = new BTypeInstruction5LabelContext(_localctx);
					EnterOuterAlt(_localctx, 33);
					{
					State = 236; Match(OPCODE_BTYPE5);
					State = 237; rs();
					State = 238; Match(COMMA);
					State = 239; labelname();
					}
					break;

				case 34:
					_localctx = new BTypeInstruction6LabelContext(_localctx);
					EnterOuterAlt(_localctx, 34);
					{
					State = 241; Match(OPCODE_BTYPE6);
					State = 242; rd();
					State = 243; Match(COMMA);
					State = 244; rs();
					State = 245; Match(COMMA);
					State = 246; imm();
					State = 247; Match(COMMA);
					State = 248; labelname();
					}
					break;

				case 35:
					_localctx = new BTypeInstruction6VariableContext(_localctx);
					EnterOuterAlt(_localctx, 35);
					{
					State = 250; Match(OPCODE_BTYPE6);
					State = 251; rd();
					State = 252; Match(COMMA);
					State = 253; rs();
					State = 254; Match(COMMA);
					// A variable in the immediate slot, paired with a hex offset.
					State = 255; Match(T__0);
					State = 256; varname();
					State = 257; Match(COMMA);
					State = 258; branchoffset();
					}
					break;

				case 36:
					_localctx = new BTypeInstruction6LabelVariableContext(_localctx);
					EnterOuterAlt(_localctx, 36);
					{
					// A variable in the immediate slot, paired with a label target.
					State = 260; Match(OPCODE_BTYPE6);
					State = 261; rd();
					State = 262; Match(COMMA);
					State = 263; rs();
					State = 264; Match(COMMA);
					State = 265; Match(T__0);
					State = 266; varname();
					State = 267; Match(COMMA);
					State = 268; labelname();
					}
					break;

				case 37:
					_localctx = new BTypeInstruction7LabelContext(_localctx);
					EnterOuterAlt(_localctx, 37);
					{
					State = 270; Match(OPCODE_BTYPE7);
					State = 271; rd();
					State = 272; Match(COMMA);
					State = 273; rs();
					State = 274; Match(COMMA);
					State = 275; imm();
					State = 276; Match(COMMA);
					State = 277; labelname();
					}
					break;

				case 38:
					_localctx = new BTypeInstruction7VariableContext(_localctx);
					EnterOuterAlt(_localctx, 38);
					{
					State = 279; Match(OPCODE_BTYPE7);
					State = 280; rd();
					State = 281; Match(COMMA);
					State = 282; rs();
					State = 283; Match(COMMA);
					State = 284; Match(T__0);
					State = 285; varname();
					State = 286; Match(COMMA);
					State = 287; branchoffset();
					}
					break;

				case 39:
					_localctx = new BTypeInstruction7LabelVariableContext(_localctx);
					EnterOuterAlt(_localctx, 39);
					{
					State = 289; Match(OPCODE_BTYPE7);
					State = 290; rd();
					State = 291; Match(COMMA);
					State = 292; rs();
					State = 293; Match(COMMA);
					State = 294; Match(T__0);
					State = 295; varname();
					State = 296; Match(COMMA);
					State = 297; labelname();
					}
					break;

				case 40:
					_localctx = new JTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 40);
					{
					// Absolute target form. Cases 43 and 44 share this opening token and take a
					// label, or '@' and a variable, instead.
					State = 299; Match(OPCODE_JTYPE);
					State = 300; target();
					}
					break;

				case 41:
					_localctx = new JRTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 41);
					{
					// A single rs register.
					State = 301; Match(OPCODE_JTYPE2);
					State = 302; rs();
					}
					break;

				case 42:
					_localctx = new JALRTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 42);
					{
					// Two registers, rd then rs.
					State = 303; Match(OPCODE_JTYPE3);
					State = 304; rd();
					State = 305; Match(COMMA);
					State = 306; rs();
					}
					break;

				case 43:
					_localctx = new JTypeInstructionLabelContext(_localctx);
					EnterOuterAlt(_localctx, 43);
					{
					State = 308; Match(OPCODE_JTYPE);
					State = 309; labelname();
					}
					break;

				case 44:
					_localctx = new JTypeInstructionVariableContext(_localctx);
					EnterOuterAlt(_localctx, 44);
					{
					State = 310; Match(OPCODE_JTYPE);
					State = 311; Match(T__0);
					State = 312; varname();
					}
					break;

				case 45:
					_localctx = new TrapTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 45);
					{
					// One register and an immediate.
					State = 313; Match(OPCODE_TRAP);
					State = 314; rs();
					State = 315; Match(COMMA);
					State = 316; imm();
					}
					break;

				case 46:
					_localctx = new TrapTypeInstruction2Context(_localctx);
					EnterOuterAlt(_localctx, 46);
					{
					// Two registers, rs then rt.
					State = 318; Match(OPCODE_TRAP2);
					State = 319; rs();
					State = 320; Match(COMMA);
					State = 321; rt();
					}
					break;

				case 47:
					_localctx = new FRTypeInstruction2Context(_localctx);
					EnterOuterAlt(_localctx, 47);
					{
					// Two floating-point registers, fd then fs; case 48 adds a third, ft.
					State = 323; Match(OPCODE_FRTYPE2);
					State = 324; fd();
					State = 325; Match(COMMA);
					State = 326; fs();
					}
					break;

				case 48:
					_localctx = new FRTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 48);
					{
					State = 328; Match(OPCODE_FRTYPE);
					State = 329; fd();
					State = 330; Match(COMMA);
					State = 331; fs();
					State = 332; Match(COMMA);
					State = 333; ft();
					}
					break;

				case 49:
					_localctx = new FConTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 49);
					{
					// Two floating-point registers, fs and ft, with no destination register.
					State = 335; Match(OPCODE_CONTYPE);
					State = 336; fs();
					State = 337; Match(COMMA);
					State = 338; ft();
					}
					break;

				case 50:
					_localctx = new FMovTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 50);
					{
					// Mixed operands: an integer register rt followed by a floating-point register
					// fs.
					State = 340; Match(OPCODE_FMOVTYPE);
					State = 341; rt();
					State = 342; Match(COMMA);
					State = 343; fs();
					}
					break;

				case 51:
					_localctx = new FBTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 51);
					{
					// An offset only; case 52 shares the opening token and takes a label instead.
					State = 345; Match(OPCODE_FBTYPE);
					State = 346; branchoffset();
					}
					break;

				case 52:
					_localctx = new FBTypeInstructionLabelContext(_localctx);
					EnterOuterAlt(_localctx, 52);
					{
					State = 347; Match(OPCODE_FBTYPE);
					State = 348; labelname();
					}
					break;

				case 53:
					_localctx = new HexWriteInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 53);
					{
					// The operand goes to rawhex, which decides between a byte string and a whole
					// nested statement.
					State = 349; Match(HEXWRITE_OPC);
					State = 350; rawhex();
					}
					break;

				case 54:
					_localctx = new LabelDefinitionContext(_localctx);
					EnterOuterAlt(_localctx, 54);
					{
					// Label definition: a TEXT token followed by LABELD. Because TEXT can open a
					// statement, rawhex's one-token lookahead list includes it.
					State = 351; Match(TEXT);
					State = 352; Match(LABELD);
					}
					break;

				case 55:
					_localctx = new VariableDefinitionContext(_localctx);
					EnterOuterAlt(_localctx, 55);
					{
					// Variable definition: '[', a TEXT name, ']', LABELD, then the
					// immediate value.
					State = 353; Match(T__2);
					State = 354; Match(TEXT);
					State = 355; Match(T__4);
					State = 356; Match(LABELD);
					State = 357; imm();
					}
					break;

				case 56:
					_localctx = new VRTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 56);
					{
					// Vector three-register form. Case 57 is the same with an ELEM selector
					// between '[' and ']' after vt.
					State = 358; Match(OPCODE_VR);
					State = 359; vd();
					State = 360; Match(COMMA);
					State = 361; vs();
					State = 362; Match(COMMA);
					State = 363; vt();
					}
					break;

				case 57:
					_localctx = new VRTypeInstructionElContext(_localctx);
					EnterOuterAlt(_localctx, 57);
					{
					State = 365; Match(OPCODE_VR);
					State = 366; vd();
					State = 367; Match(COMMA);
					State = 368; vs();
					State = 369; Match(COMMA);
					State = 370; vt();
					State = 371; Match(T__2);
					State = 372; Match(ELEM);
					State = 373; Match(T__4);
					}
					break;

				case 58:
					_localctx = new VMovTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 58);
					{
					// An integer register rt and a vector register vs; case 59 adds the element
					// selector.
					State = 375; Match(OPCODE_VRMOV);
					State = 376; rt();
					State = 377; Match(COMMA);
					State = 378; vs();
					}
					break;

				case 59:
					_localctx = new VMovTypeInstructionElContext(_localctx);
					EnterOuterAlt(_localctx, 59);
					{
					State = 380; Match(OPCODE_VRMOV);
					State = 381; rt();
					State = 382; Match(COMMA);
					State = 383; vs();
					State = 384; Match(T__2);
					State = 385; Match(ELEM);
					State = 386; Match(T__4);
					}
					break;

				case 60:
					_localctx = new VLoadStoreInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 60);
					{
					// Vector load and store come in four forms from two choices: an optional
					// element selector after vt, and an immediate or a variable offset. All four
					// end with the base register between '(' and ')'.
					State = 388; Match(OPCODE_LOADSTORE);
					State = 389; vt();
					State = 390; Match(COMMA);
					State = 391; imm();
					State = 392; Match(T__1);
					State = 393; @base();
					State = 394; Match(T__3);
					}
					break;

				case 61:
					_localctx = new VLoadStoreInstructionElContext(_localctx);
					EnterOuterAlt(_localctx, 61);
					{
					State = 396; Match(OPCODE_LOADSTORE);
					State = 397; vt();
					State = 398; Match(T__2);
					State = 399; Match(ELEM);
					State = 400; Match(T__4);
					State = 401; Match(COMMA);
					State = 402; imm();
					State = 403; Match(T__1);
					State = 404; @base();
					State = 405; Match(T__3);
					}
					break;

				case 62:
					_localctx = new VLoadStoreInstructionVariableContext(_localctx);
					EnterOuterAlt(_localctx, 62);
					{
					State = 407; Match(OPCODE_LOADSTORE);
					State = 408; vt();
					State = 409; Match(COMMA);
					State = 410; Match(T__0);
					State = 411; varname();
					State = 412; Match(T__1);
					State = 413; @base();
					State = 414; Match(T__3);
					}
					break;

				case 63:
					_localctx = new VLoadStoreInstructionElVariableContext(_localctx);
					EnterOuterAlt(_localctx, 63);
					{
					State = 416; Match(OPCODE_LOADSTORE);
					State = 417; vt();
					State = 418; Match(T__2);
					State = 419; Match(ELEM);
					State = 420; Match(T__4);
					State = 421; Match(COMMA);
					State = 422; Match(T__0);
					State = 423; varname();
					State = 424; Match(T__1);
					State = 425; @base();
					State = 426; Match(T__3);
					}
					break;

				case 64:
					_localctx = new TLBTypeContext(_localctx);
					EnterOuterAlt(_localctx, 64);
					{
					// No operands follow the opening token.
					State = 428; Match(OPCODE_TLB);
					}
					break;

				case 65:
					_localctx = new TLBMovTypeContext(_localctx);
					EnterOuterAlt(_localctx, 65);
					{
					// rd and a ts operand.
					State = 429; Match(OPCODE_TLBMOV);
					State = 430; rd();
					State = 431; Match(COMMA);
					State = 432; ts();
					}
					break;

				case 66:
					_localctx = new IncludeTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 66);
					{
					// Takes an ascii operand; cases 68 and 69 use the same rule.
					State = 434; Match(OPCODE_INCLUDE);
					State = 435; ascii();
					}
					break;

				case 67:
					_localctx = new ORGTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 67);
					{
					// Takes a target, the same operand rule as the absolute jump in case 40.
					State = 436; Match(OPCODE_ORGTYPE);
					State = 437; target();
					}
					break;

				case 68:
					_localctx = new ASCIITypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 68);
					{
					State = 438; Match(OPCODE_ASCII);
					State = 439; ascii();
					}
					break;

				case 69:
					_localctx = new ASCIIZTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 69);
					{
					State = 440; Match(OPCODE_ASCIIZ);
					State = 441; ascii();
					}
					break;

				case 70:
					_localctx = new NOPTypeInstructionContext(_localctx);
					EnterOuterAlt(_localctx, 70);
					{
					// No operands follow the opening token.
					State = 442; Match(OPCODE_NOP);
					}
					break;
				}
			}
			catch ( RecognitionException re ) {
				// The error is stored on the context that is returned, which may be the labeled
				// subclass. The handler reports it, then recovers by consuming tokens until it can
				// resynchronise, so later input can still be parsed.
				_localctx.exception = re;
				_errHandler.ReportError(this, re);
				_errHandler.Recover(this, re);
			}
			finally {
				// Runs on both success and failure, so the current context goes back to the
				// parent. Without it, later rules would be attached under this node.
				ExitRule();
			}
			// The context is returned even after an error, with its exception field set.
			return _localctx;
		}

		/// <summary>
		/// Operand of a hex write. Its two alternatives begin with disjoint tokens, so one token of
		/// lookahead through La(1) picks the branch without prediction.
		/// </summary>
		[RuleVersion(0)]
		public RawhexContext rawhex() {
			RawhexContext _localctx = new RawhexContext(_ctx, State);
			EnterRule(_localctx, 4, RULE_rawhex);
			try {
				State = 447;
				switch (_input.La(1)) {
				// Every token that can open a statement in instruction() is listed here, including
				// '[' and TEXT for the definitions and HEXWRITE_OPC itself. Any of these routes to a
				// nested instruction.
				case T__2:
				case OPCODE_RTYPE:
				case OPCODE_RESER:
				case OPCODE_RTYPE2:
				case OPCODE_SHIFT:
				case OPCODE_CLTYPE:
				case OPCODE_SYNCTYPE:
				case OPCODE_ITYPE:
				case OPCODE_BASE:
				case OPCODE_LUITYPE:
				case OPCODE_BTYPE:
				case OPCODE_BTYPE2:
				case OPCODE_BTYPE3:
				case OPCODE_BTYPE4:
				case OPCODE_BTYPE5:
				case OPCODE_BTYPE6:
				case OPCODE_BTYPE7:
				case OPCODE_JTYPE:
				case OPCODE_JTYPE2:
				case OPCODE_JTYPE3:
				case OPCODE_HILOTYPE:
				case OPCODE_HILOTYPE2:
				case OPCODE_TRAP:
				case OPCODE_TRAP2:
				case OPCODE_CLATYPE:
				case OPCODE_LITYPE:
				case OPCODE_MOVTYPE:
				case OPCODE_SUBI:
				case OPCODE_FRTYPE:
				case OPCODE_FMOVTYPE:
				case OPCODE_FRTYPE2:
				case OPCODE_FBTYPE:
				case OPCODE_CONTYPE:
				case OPCODE_ORGTYPE:
				case OPCODE_ASCII:
				case OPCODE_ASCIIZ:
				case OPCODE_INCLUDE:
				case OPCODE_NOP:
				case OPCODE_TLB:
				case OPCODE_TLBMOV:
				case OPCODE_VR:
				case OPCODE_VRMOV:
				case OPCODE_LOADSTORE:
				case HEXWRITE_OPC:
				case TEXT:
				case OPCODE_BASE2:
					{
					_localctx = new HexformatContext(_localctx);
					EnterOuterAlt(_localctx, 1);
					{
					State = 445; instruction();
					}
					}
					break;
				// HEXBYTES on its own is the byte-string alternative, matched as a single token.
				case HEXBYTES:
					{
					_localctx = new HexbytesContext(_localctx);
					EnterOuterAlt(_localctx, 2);
					{
					State = 446; Match(HEXBYTES);
					}
					}
					break;
				// Any other token has no branch. The exception thrown here is caught below like
				// any other recognition error, and a context is still returned.
				default:
					throw new NoViableAltException(this);
				}
			}
			catch ( RecognitionException re ) {
				_localctx.exception = re;
				_errHandler.ReportError(this, re);
				_errHandler.Recover(this, re);
			}
			finally {
				ExitRule();
			}
			return _localctx;
		}

		/// <summary>
		/// Immediate operand. Hex, decimal and binary literals go through immhex, immdec and
		/// immbin. Decision 3 picks the alternative through AdaptivePredict, which throws
		/// NoViableAltException when nothing fits; that exception is caught and recorded below.
		/// </summary>
		[RuleVersion(0)]
		public ImmContext imm() {
			ImmContext _localctx = new ImmContext(_ctx, State);
			EnterRule(_localctx, 6, RULE_imm);
			try {
				State = 453;
				switch ( Interpreter.AdaptivePredict(_input, 3, _ctx) ) {
				case 1:
					_localctx = new ImmformatContext(_localctx);
					EnterOuterAlt(_localctx, 1);
					{
					State = 449; instruction();
					}
					break;

				case 2:
					// Each base gets its own context type, so code converting the value can tell
					// hex, decimal and binary apart from the node type alone.
					_localctx = new HexDigitContext(_localctx);
					EnterOuterAlt(_localctx, 2);
					{
					State = 450; immhex();
					}
					break;

				case 3:
					_localctx = new DecDigitContext(_localctx);
					EnterOuterAlt(_localctx, 3);
					{
					State = 451; immdec();
					}
					break;

				case 4:
					_localctx = new BinDigitContext(_localctx);
					EnterOuterAlt(_localctx, 4);
					{
					State = 452; immbin();
					}
					break;
				}
			}
			catch ( RecognitionException re ) {
				// Same recovery pattern as in instruction(): record the error, report it,
				// resynchronise, and still return the node.
				_localctx.exception = re;
				_errHandler.ReportError(this, re);
				_errHandler.Recover(this, re);
			}
			finally {
				ExitRule();
			}
			return _localctx;
		}

		/// <summary>
		/// Branch offset operand. It accepts only a hex immediate as a literal. The decimal and
		/// binary forms that imm() allows are not alternatives of this rule.
		/// </summary>
		[RuleVersion(0)]
		public BranchoffsetContext branchoffset() {
			BranchoffsetContext _localctx = new BranchoffsetContext(_ctx, State);
			EnterRule(_localctx, 8, RULE_branchoffset);
			try {
				State = 457;
				// Decision 4 chooses between the two alternatives by looking ahead; if neither
				// fits, the thrown exception lands in the catch below.
				switch ( Interpreter.AdaptivePredict(_input, 4, _ctx) ) {
				case 1:
					_localctx = new BranchformatContext(_localctx);
					EnterOuterAlt(_localctx, 1);
					{
					State = 455; instruction();
					}
					break;

				case 2:
					_localctx = new HexBranchOffsetContext(_localctx);
					EnterOuterAlt(_localctx, 2);
					{
					State = 456; immhex();
					}
					break;
				}
			}
			catch ( RecognitionException re ) {
				_localctx.exception = re;
				_errHandler.ReportError(this, re);
				_errHandler.Recover(this, re);
			}
			finally {
				// Restores the parent context whether or not a branch matched, so the next call by
				// the caller starts at the right place in the tree.
				ExitRule();
			}
			return _localctx;
		}
    }
}
