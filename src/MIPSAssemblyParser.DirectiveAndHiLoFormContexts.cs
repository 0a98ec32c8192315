/*
 * Defines the labeled alternatives of the instruction rule as parse tree nodes, one class per
 * alternative, each deriving from InstructionContext. The constructors take the generic
 * InstructionContext the parser built and adopt its parent, invoking state and token span through
 * CopyFrom, so the alternative stands in for it in the tree. Accessors read operands from the
 * child list. A rule accessor returns the first child of that context type, and a token accessor
 * returns the first terminal of that token type, or null when absent. A tree walker calls
 * EnterRule before a node's children and ExitRule after them. Accept routes a grammar visitor to
 * its typed Visit method and any other visitor to VisitChildren.
 */
using System.Collections.Generic;
using Antlr4.Runtime;
using Antlr4.Runtime.Tree;

namespace BelnoVia {
public partial class MIPSAssemblyParser : Parser {
	public partial class LuiTypeInstructionContext : InstructionContext {
		/// <summary>
		/// Any IParseTreeListener can be passed in, but only one implementing IMIPSAssemblyListener
		/// receives EnterLuiTypeInstruction. Other listeners get no call and no exception.
		/// </summary>
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterLuiTypeInstruction(this);
		}
		/// <summary>
		/// Runs after the walker has finished every child, so ExitLuiTypeInstruction sees the
		/// operands already handled by their own hooks.
		/// </summary>
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitLuiTypeInstruction(this);
		}
		/// <summary>
		/// A grammar visitor receives VisitLuiTypeInstruction, and its result is returned as is.
		/// Any other visitor falls back to VisitChildren, which walks the operands instead of
		/// skipping the node.
		/// </summary>
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitLuiTypeInstruction(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Trap alternative holding an OPCODE_TRAP token, an rs operand, an imm operand and a COMMA.
	/// Its COMMA accessor takes no index and returns only the first comma terminal.
	/// </summary>
	public class TrapTypeInstructionContext : InstructionContext {
		/// <summary>
		/// Returns the first COMMA terminal among the children, or null when parsing produced none,
		/// for example after error recovery dropped it.
		/// </summary>
		public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
		/// <summary>
		/// rs() and imm() each search only children of their own context type, so index 0 is the
		/// first node of that kind whatever tokens lie between them.
		/// </summary>
		public RsContext rs() {
			return GetRuleContext<RsContext>(0);
		}
		public ImmContext imm() {
			return GetRuleContext<ImmContext>(0);
		}
		public ITerminalNode OPCODE_TRAP() { return GetToken(MIPSAssemblyParser.OPCODE_TRAP, 0); }
		/// <summary>
		/// Copies the parent link, invoking state and start and stop tokens of the parser's generic
		/// node, so this alternative covers the same input span as the node it replaces.
		/// </summary>
		public TrapTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterTrapTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitTrapTypeInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTrapTypeInstruction(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// ASCII alternative pairing an OPCODE_ASCII token with an ascii rule child.
	/// </summary>
	public class ASCIITypeInstructionContext : InstructionContext {
		/// <summary>
		/// Returns the first AsciiContext child, or null when none was built.
		/// </summary>
		public AsciiContext ascii() {
			return GetRuleContext<AsciiContext>(0);
		}
		public ITerminalNode OPCODE_ASCII() { return GetToken(MIPSAssemblyParser.OPCODE_ASCII, 0); }
		public ASCIITypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterASCIITypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitASCIITypeInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitASCIITypeInstruction(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Alternative with an OPCODE_HILOTYPE2 token and a single rs operand.
	/// HILOTypeInstructionContext below takes an rd operand instead.
	/// </summary>
	public class HILOType2InstructionContext : InstructionContext {
		public ITerminalNode OPCODE_HILOTYPE2() { return GetToken(MIPSAssemblyParser.OPCODE_HILOTYPE2, 0); }
		public RsContext rs() {
			return GetRuleContext<RsContext>(0);
		}
		public HILOType2InstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterHILOType2Instruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitHILOType2Instruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitHILOType2Instruction(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Branch alternative holding rs, rd, varname and branchoffset children alongside an
	/// OPCODE_BTYPE6 token. Because more than one comma can occur, COMMA has both a list accessor
	/// and an indexed one.
	/// </summary>
	public class BTypeInstruction6VariableContext : InstructionContext {
		public ITerminalNode OPCODE_BTYPE6() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE6, 0); }
		public VarnameContext varname() {
			return GetRuleContext<VarnameContext>(0);
		}
		public RdContext rd() {
			return GetRuleContext<RdContext>(0);
		}
		/// <summary>
		/// Returns the BranchoffsetContext child. At runtime it is a subclass such as
		/// BranchformatContext or HexBranchOffsetContext, which share one rule index, so callers
		/// tell them apart by type.
		/// </summary>
		public BranchoffsetContext branchoffset() {
			return GetRuleContext<BranchoffsetContext>(0);
		}
		/// <summary>
		/// Returns every COMMA terminal among the children in input order, or an empty list when
		/// there are none.
		/// </summary>
		public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
		public RsContext rs() {
			return GetRuleContext<RsContext>(0);
		}
		/// <summary>
		/// Returns the i-th COMMA terminal counting from zero, or null when there are fewer. For
		/// example, with two commas COMMA(1) is the second and COMMA(2) is null.
		/// </summary>
		public ITerminalNode COMMA(int i) {
			return GetToken(MIPSAssemblyParser.COMMA, i);
		}
		public BTypeInstruction6VariableContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterBTypeInstruction6Variable(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitBTypeInstruction6Variable(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitBTypeInstruction6Variable(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Hex write alternative with a HEXWRITE_OPC token and a rawhex child. rawhex() yields a
	/// HexbytesContext or a HexformatContext, and both report RULE_rawhex, so callers choose the
	/// branch by runtime type.
	/// </summary>
	public class HexWriteInstructionContext : InstructionContext {
		public ITerminalNode HEXWRITE_OPC() { return GetToken(MIPSAssemblyParser.HEXWRITE_OPC, 0); }
		public RawhexContext rawhex() {
			return GetRuleContext<RawhexContext>(0);
		}
		public HexWriteInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterHexWriteInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitHexWriteInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitHexWriteInstruction(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Holds an OPCODE_HILOTYPE token and one rd operand, with no comma accessor.
	/// </summary>
	public class HILOTypeInstructionContext : InstructionContext {
		public RdContext rd() {
			return GetRuleContext<RdContext>(0);
		}
		public ITerminalNode OPCODE_HILOTYPE() { return GetToken(MIPSAssemblyParser.OPCODE_HILOTYPE, 0); }
		public HILOTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterHILOTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitHILOTypeInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitHILOTypeInstruction(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Alternative with an OPCODE_BASE2 token, an rt operand, one comma, an imm child and a base
	/// child.
	/// </summary>
	public class BaseUnsignedTypeInstructionContext : InstructionContext {
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		public ITerminalNode OPCODE_BASE2() { return GetToken(MIPSAssemblyParser.OPCODE_BASE2, 0); }
		public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
		public ImmContext imm() {
			return GetRuleContext<ImmContext>(0);
		}
		/// <summary>
		/// The @ prefix lets the accessor be named after the C# keyword base, and callers write
		/// ctx.@base(). Without the prefix the declaration would not compile.
		/// </summary>
		public BaseContext @base() {
			return GetRuleContext<BaseContext>(0);
		}
		public BaseUnsignedTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterBaseUnsignedTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitBaseUnsignedTypeInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitBaseUnsignedTypeInstruction(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Jump alternative whose destination comes from a labelname child rather than a target node.
	/// </summary>
	public class JTypeInstructionLabelContext : InstructionContext {
		public LabelnameContext labelname() {
			return GetRuleContext<LabelnameContext>(0);
		}
		public ITerminalNode OPCODE_JTYPE() { return GetToken(MIPSAssemblyParser.OPCODE_JTYPE, 0); }
		public JTypeInstructionLabelContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterJTypeInstructionLabel(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitJTypeInstructionLabel(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitJTypeInstructionLabel(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Holds rs and rt operands, one comma and an OPCODE_RTYPE2 token. Accessor order says nothing
	/// about input order, since each accessor searches by type.
	/// </summary>
	public class MulDivInstructionContext : InstructionContext {
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
		public RsContext rs() {
			return GetRuleContext<RsContext>(0);
		}
		public ITerminalNode OPCODE_RTYPE2() { return GetToken(MIPSAssemblyParser.OPCODE_RTYPE2, 0); }
		public MulDivInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterMulDivInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitMulDivInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitMulDivInstruction(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Branch alternative with rs, rt and labelname children under an OPCODE_BTYPE token. Its
	/// commas are read through the list or the indexed COMMA accessor.
	/// </summary>
	public class BTypeInstructionLabelContext : InstructionContext {
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		public LabelnameContext labelname() {
			return GetRuleContext<LabelnameContext>(0);
		}
		public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
		public RsContext rs() {
			return GetRuleContext<RsContext>(0);
		}
		public ITerminalNode OPCODE_BTYPE() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE, 0); }
		public ITerminalNode COMMA(int i) {
			return GetToken(MIPSAssemblyParser.COMMA, i);
		}
		public BTypeInstructionLabelContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterBTypeInstructionLabel(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitBTypeInstructionLabel(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitBTypeInstructionLabel(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Label definition made only of the TEXT and LABELD tokens, with no rule children. A listener
	/// reads the token text through TEXT().GetText() after checking for null.
	/// </summary>
	public class LabelDefinitionContext : InstructionContext {
		public ITerminalNode TEXT() { return GetToken(MIPSAssemblyParser.TEXT, 0); }
		public ITerminalNode LABELD() { return GetToken(MIPSAssemblyParser.LABELD, 0); }
		public LabelDefinitionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterLabelDefinition(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitLabelDefinition(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitLabelDefinition(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Alternative pairing an OPCODE_FBTYPE token with a labelname child, with no register
	/// operands.
	/// </summary>
	public class FBTypeInstructionLabelContext : InstructionContext {
		public LabelnameContext labelname() {
			return GetRuleContext<LabelnameContext>(0);
		}
		public ITerminalNode OPCODE_FBTYPE() { return GetToken(MIPSAssemblyParser.OPCODE_FBTYPE, 0); }
		public FBTypeInstructionLabelContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterFBTypeInstructionLabel(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitFBTypeInstructionLabel(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitFBTypeInstructionLabel(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Alternative with an OPCODE_VRMOV token, an rt operand, a vs child, an ELEM token and one
	/// comma. ELEM is a plain terminal, so whatever it carries is read from its text, not from a
	/// child context.
	/// </summary>
	public class VMovTypeInstructionElContext : InstructionContext {
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		public ITerminalNode OPCODE_VRMOV() { return GetToken(MIPSAssemblyParser.OPCODE_VRMOV, 0); }
		public ITerminalNode ELEM() { return GetToken(MIPSAssemblyParser.ELEM, 0); }
		public VsContext vs() {
			return GetRuleContext<VsContext>(0);
		}
		public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
		public VMovTypeInstructionElContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterVMovTypeInstructionEl(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitVMovTypeInstructionEl(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitVMovTypeInstructionEl(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Variable definition built from a TEXT token and an imm child. The runtime type of the
	/// ImmContext, such as HexDigitContext or DecDigitContext, decides how many steps down its
	/// value lies.
	/// </summary>
	public class VariableDefinitionContext : InstructionContext {
		public ITerminalNode TEXT() { return GetToken(MIPSAssemblyParser.TEXT, 0); }
		public ImmContext imm() {
			return GetRuleContext<ImmContext>(0);
		}
		public VariableDefinitionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterVariableDefinition(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitVariableDefinition(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitVariableDefinition(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Alternative holding an OPCODE_ORGTYPE token and a target child. target() returns a
	/// TargetContext that callers inspect by runtime type, for example HexTargetOffsetContext.
	/// </summary>
	public class ORGTypeInstructionContext : InstructionContext {
		public TargetContext target() {
			return GetRuleContext<TargetContext>(0);
		}
		public ITerminalNode OPCODE_ORGTYPE() { return GetToken(MIPSAssemblyParser.OPCODE_ORGTYPE, 0); }
		public ORGTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterORGTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitORGTypeInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitORGTypeInstruction(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Alternative with an OPCODE_RESER token and rd, rt and rs operands separated by commas. Each
	/// register accessor returns the first child of its own context type.
	/// </summary>
	public class RTypeReservedInstructionContext : InstructionContext {
		public RdContext rd() {
			return GetRuleContext<RdContext>(0);
		}
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
		public RsContext rs() {
			return GetRuleContext<RsContext>(0);
		}
		public ITerminalNode OPCODE_RESER() { return GetToken(MIPSAssemblyParser.OPCODE_RESER, 0); }
		public ITerminalNode COMMA(int i) {
			return GetToken(MIPSAssemblyParser.COMMA, i);
		}
		public RTypeReservedInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterRTypeReservedInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitRTypeReservedInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRTypeReservedInstruction(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Immediate alternative with rt, rs and imm operands under an OPCODE_ITYPE token. The hooks of
	/// the nested immediate fire between this node's Enter and Exit calls.
	/// </summary>
	public class ITypeInstructionContext : InstructionContext {
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		public ITerminalNode OPCODE_ITYPE() { return GetToken(MIPSAssemblyParser.OPCODE_ITYPE, 0); }
		public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
		public RsContext rs() {
			return GetRuleContext<RsContext>(0);
		}
		public ImmContext imm() {
			return GetRuleContext<ImmContext>(0);
		}
		public ITerminalNode COMMA(int i) {
			return GetToken(MIPSAssemblyParser.COMMA, i);
		}
		public ITypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterITypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitITypeInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitITypeInstruction(this);
			else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Alternative made of the single OPCODE_NOP token, with no operands and no comma accessor.
	/// </summary>
	public class NOPTypeInstructionContext : InstructionContext {
		public ITerminalNode OPCODE_NOP() { return GetToken(MIPSAssemblyParser.OPCODE_NOP, 0); }
		public NOPTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterNOPTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitNOPTypeInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNOPTypeInstruction(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class SyncTypeInstructionContext : InstructionContext {
		/// <summary>
		/// Returns the OPCODE_SYNCTYPE terminal, or null when it is absent.
		/// </summary>
		public ITerminalNode OPCODE_SYNCTYPE() { return GetToken(MIPSAssemblyParser.OPCODE_SYNCTYPE, 0); }
		/// <summary>
		/// Like the other alternatives, adopts the tree position and token span of the
		/// InstructionContext passed in.
		/// </summary>
		public SyncTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		/// <summary>
		/// EnterSyncTypeInstruction fires before the walker reports the opcode terminal, and
		/// ExitSyncTypeInstruction fires after it.
		/// </summary>
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterSyncTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitSyncTypeInstruction(this);
		}
	}
}
}
