#pragma warning disable 0162

using System.Collections.Generic;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Tree;
using DFA = Antlr4.Runtime.Dfa.DFA;

namespace BelnoVia {
public partial class MIPSAssemblyParser : Parser {
    public partial class BTypeInstruction7VariableContext : InstructionContext {
        /// <summary>
        /// Takes the place of the generic InstructionContext built before the alternative was
        /// chosen. CopyFrom carries over its parent link and its start and stop tokens, so this
        /// node sits exactly where the generic one was.
        /// </summary>
        public BTypeInstruction7VariableContext(InstructionContext context) { CopyFrom(context); }
		/// <summary>
		/// A tree walker calls this before walking the node's children. A listener that is not an
		/// IMIPSAssemblyListener gets no callback and no exception, so mixed listener types can
		/// share one walk.
		/// </summary>
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterBTypeInstruction7Variable(this);
		}
		/// <summary>
		/// Mirrors EnterRule but runs after every child has been walked, so state a listener pushed
		/// on enter can be popped here in matching order.
		/// </summary>
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitBTypeInstruction7Variable(this);
		}
		/// <summary>
		/// Double dispatch: a MIPS-specific visitor reaches VisitBTypeInstruction7Variable, and its
		/// result is returned unchanged. Any other visitor falls through to VisitChildren, which
		/// visits each child in order and combines their results.
		/// </summary>
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    if (typedVisitor != null) return typedVisitor.VisitBTypeInstruction7Variable(this);
		    else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Node exposing an OPCODE_MOVTYPE token, an RdContext, one COMMA and an RtContext. Each
	/// accessor searches by type, so moving operands within the text does not change which accessor
	/// finds them.
	/// </summary>
	public class MOVTypeInstructionContext : InstructionContext {
		public RdContext rd() {
			// GetRuleContext counts only children of the requested type, so index 0 is the first
			// RdContext child. It returns null when no such child exists, which can happen after a
			// syntax error.
			return GetRuleContext<RdContext>(0);
		}
		/// <summary>
		/// Returns the first COMMA token only, or null when the input had no comma at that point.
		/// </summary>
		public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		public ITerminalNode OPCODE_MOVTYPE() { return GetToken(MIPSAssemblyParser.OPCODE_MOVTYPE, 0); }
		public MOVTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterMOVTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitMOVTypeInstruction(this);
		}
		/// <summary>
		/// Whatever VisitMOVTypeInstruction returns becomes this node's result. A visitor written
		/// for another grammar gets the default child traversal instead of an error.
		/// </summary>
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    if (typedVisitor != null) return typedVisitor.VisitMOVTypeInstruction(this);
		    else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Pairs an OPCODE_VRMOV token with an RtContext and a VsContext, so a single node holds one
	/// operand of each kind.
	/// </summary>
	public class VMovTypeInstructionContext : InstructionContext {
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		public ITerminalNode OPCODE_VRMOV() { return GetToken(MIPSAssemblyParser.OPCODE_VRMOV, 0); }
		/// <summary>
		/// First VsContext child, or null. It is found by type alone, so its position relative to
		/// rt does not matter here.
		/// </summary>
		public VsContext vs() {
			return GetRuleContext<VsContext>(0);
		}
		public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
		public VMovTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterVMovTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitVMovTypeInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    if (typedVisitor != null) return typedVisitor.VisitVMovTypeInstruction(this);
		    else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Same accessors as SubiTypeInstructionContext except that a VarnameContext stands where that
	/// node has an ImmContext. Code handling OPCODE_SUBI must therefore accept both node types.
	/// </summary>
	public class SubiTypeInstructionVariableContext : InstructionContext {
		public VarnameContext varname() {
			return GetRuleContext<VarnameContext>(0);
		}
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		public ITerminalNode OPCODE_SUBI() { return GetToken(MIPSAssemblyParser.OPCODE_SUBI, 0); }
		/// <summary>
		/// Returns every COMMA child in source order. The list is empty rather than null when
		/// nothing matched.
		/// </summary>
		public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
		public RsContext rs() {
			return GetRuleContext<RsContext>(0);
		}
		/// <summary>
		/// Zero-based over COMMA tokens only, ignoring the other children: with two commas,
		/// COMMA(1) is the second and COMMA(2) is null.
		/// </summary>
		public ITerminalNode COMMA(int i) {
			return GetToken(MIPSAssemblyParser.COMMA, i);
		}
		public SubiTypeInstructionVariableContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterSubiTypeInstructionVariable(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitSubiTypeInstructionVariable(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    if (typedVisitor != null) return typedVisitor.VisitSubiTypeInstructionVariable(this);
		    else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Three-operand node with RdContext, RsContext and RtContext children under an OPCODE_RTYPE
	/// token. Each operand has its own context type, so every operand accessor uses index 0.
	/// </summary>
	public class RTypeInstructionContext : InstructionContext {
		public RdContext rd() {
			return GetRuleContext<RdContext>(0);
		}
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		/// <summary>
		/// Unlike the single-comma nodes, this one offers both the full list and the indexed form,
		/// because its operands are separated by more than one COMMA.
		/// </summary>
		public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
		public ITerminalNode OPCODE_RTYPE() { return GetToken(MIPSAssemblyParser.OPCODE_RTYPE, 0); }
		public RsContext rs() {
			return GetRuleContext<RsContext>(0);
		}
		public ITerminalNode COMMA(int i) {
			return GetToken(MIPSAssemblyParser.COMMA, i);
		}
		public RTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterRTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitRTypeInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    if (typedVisitor != null) return typedVisitor.VisitRTypeInstruction(this);
		    else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Two-operand node: an OPCODE_JTYPE3 token, an RdContext and an RsContext, with one COMMA
	/// accessor.
	/// </summary>
	public class JALRTypeInstructionContext : InstructionContext {
		public RdContext rd() {
			return GetRuleContext<RdContext>(0);
		}
		public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
		public RsContext rs() {
			return GetRuleContext<RsContext>(0);
		}
		public ITerminalNode OPCODE_JTYPE3() { return GetToken(MIPSAssemblyParser.OPCODE_JTYPE3, 0); }
		public JALRTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterJALRTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitJALRTypeInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    if (typedVisitor != null) return typedVisitor.VisitJALRTypeInstruction(this);
		    else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Same shape as BaseTypeInstructionContext except that a VarnameContext replaces the
	/// ImmContext. Both expose OPCODE_BASE, so the token alone cannot tell the two apart; the node
	/// type can.
	/// </summary>
	public class BaseTypeInstructionVariableContext : InstructionContext {
		public VarnameContext varname() {
			return GetRuleContext<VarnameContext>(0);
		}
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		public ITerminalNode OPCODE_BASE() { return GetToken(MIPSAssemblyParser.OPCODE_BASE, 0); }
		public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
		public BaseContext @base() {
			return GetRuleContext<BaseContext>(0);
		}
		public BaseTypeInstructionVariableContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterBaseTypeInstructionVariable(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitBaseTypeInstructionVariable(this);
		}
		/// <summary>
		/// Routes to VisitBaseTypeInstructionVariable, a separate visitor entry from
		/// VisitBaseTypeInstruction, so each of the two forms can be handled on its own.
		/// </summary>
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    if (typedVisitor != null) return typedVisitor.VisitBaseTypeInstructionVariable(this);
		    else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Holds an ImmContext as the last operand beside RdContext and RtContext. This node only hands
	/// back the subtree; reading or checking the immediate happens wherever imm() is consumed.
	/// </summary>
	public class ShiftTypeInstructionContext : InstructionContext {
		public RdContext rd() {
			return GetRuleContext<RdContext>(0);
		}
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		public ITerminalNode OPCODE_SHIFT() { return GetToken(MIPSAssemblyParser.OPCODE_SHIFT, 0); }
		/// <summary>
		/// Returns the list of separators between the three operands, in source order.
		/// </summary>
		public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
		public ImmContext imm() {
			return GetRuleContext<ImmContext>(0);
		}
		public ITerminalNode COMMA(int i) {
			return GetToken(MIPSAssemblyParser.COMMA, i);
		}
		public ShiftTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterShiftTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitShiftTypeInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    if (typedVisitor != null) return typedVisitor.VisitShiftTypeInstruction(this);
		    else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Node with an RtContext, an ImmContext and a BaseContext under an OPCODE_BASE token; compare
	/// BaseTypeInstructionVariableContext above.
	/// </summary>
	public class BaseTypeInstructionContext : InstructionContext {
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		public ITerminalNode OPCODE_BASE() { return GetToken(MIPSAssemblyParser.OPCODE_BASE, 0); }
		public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
		/// <summary>
		/// First ImmContext child, or null. The node gives no accessor for any text between imm and
		/// base other than the single COMMA.
		/// </summary>
		public ImmContext imm() {
			return GetRuleContext<ImmContext>(0);
		}
		public BaseContext @base() {
			return GetRuleContext<BaseContext>(0);
		}
		public BaseTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterBaseTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitBaseTypeInstruction(this);
		}
		/// <summary>
		/// Same dispatch scheme as the other nodes; only the typed Visit method differs, which is
		/// what lets a visitor tell this form from its variable counterpart.
		/// </summary>
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    if (typedVisitor != null) return typedVisitor.VisitBaseTypeInstruction(this);
		    else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// OPCODE_SUBI form ending in an ImmContext rather than a VarnameContext, with RtContext and
	/// RsContext before it.
	/// </summary>
	public class SubiTypeInstructionContext : InstructionContext {
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		public ITerminalNode OPCODE_SUBI() { return GetToken(MIPSAssemblyParser.OPCODE_SUBI, 0); }
		public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
		public RsContext rs() {
			return GetRuleContext<RsContext>(0);
		}
		public ImmContext imm() {
			return GetRuleContext<ImmContext>(0);
		}
		/// <summary>
		/// Indexes COMMA tokens only: COMMA(0) is the first separator, and an index past the last
		/// comma yields null rather than throwing.
		/// </summary>
		public ITerminalNode COMMA(int i) {
			return GetToken(MIPSAssemblyParser.COMMA, i);
		}
		public SubiTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterSubiTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitSubiTypeInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    if (typedVisitor != null) return typedVisitor.VisitSubiTypeInstruction(this);
		    else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Single-operand node: a BranchoffsetContext after OPCODE_FBTYPE, with no COMMA accessor
	/// because there is nothing to separate.
	/// </summary>
	public class FBTypeInstructionContext : InstructionContext {
		public BranchoffsetContext branchoffset() {
			return GetRuleContext<BranchoffsetContext>(0);
		}
		public ITerminalNode OPCODE_FBTYPE() { return GetToken(MIPSAssemblyParser.OPCODE_FBTYPE, 0); }
		public FBTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterFBTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitFBTypeInstruction(this);
		}
		/// <summary>
		/// A non-MIPS visitor visits the one BranchoffsetContext child plus the opcode token
		/// through VisitChildren.
		/// </summary>
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    if (typedVisitor != null) return typedVisitor.VisitFBTypeInstruction(this);
		    else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// The smallest form here: one OPCODE_CLATYPE token and one RtContext.
	/// </summary>
	public class ClearTypeInstructionContext : InstructionContext {
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		public ITerminalNode OPCODE_CLATYPE() { return GetToken(MIPSAssemblyParser.OPCODE_CLATYPE, 0); }
		public ClearTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterClearTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitClearTypeInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    if (typedVisitor != null) return typedVisitor.VisitClearTypeInstruction(this);
		    else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Two-operand node with FsContext and FdContext under OPCODE_FRTYPE2. FRTypeInstructionContext
	/// is the three-operand relative with an added FtContext and a second comma.
	/// </summary>
	public class FRTypeInstruction2Context : InstructionContext {
		public ITerminalNode OPCODE_FRTYPE2() { return GetToken(MIPSAssemblyParser.OPCODE_FRTYPE2, 0); }
		public FsContext fs() {
			return GetRuleContext<FsContext>(0);
		}
		public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
		public FdContext fd() {
			return GetRuleContext<FdContext>(0);
		}
		public FRTypeInstruction2Context(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterFRTypeInstruction2(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitFRTypeInstruction2(this);
		}
		/// <summary>
		/// Returns VisitFRTypeInstruction2's result. A visitor handling only FRTypeInstruction will
		/// not reach this node through that method.
		/// </summary>
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    if (typedVisitor != null) return typedVisitor.VisitFRTypeInstruction2(this);
		    else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// The only node here with an ELEM token. Otherwise it has the BaseTypeInstructionContext
	/// shape, with a VtContext where that node has an RtContext.
	/// </summary>
	public class VLoadStoreInstructionElContext : InstructionContext {
		public ITerminalNode OPCODE_LOADSTORE() { return GetToken(MIPSAssemblyParser.OPCODE_LOADSTORE, 0); }
		/// <summary>
		/// First ELEM token, or null when the node has none.
		/// </summary>
		public ITerminalNode ELEM() { return GetToken(MIPSAssemblyParser.ELEM, 0); }
		public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
		public VtContext vt() {
			return GetRuleContext<VtContext>(0);
		}
		public ImmContext imm() {
			return GetRuleContext<ImmContext>(0);
		}
		public BaseContext @base() {
			return GetRuleContext<BaseContext>(0);
		}
		public VLoadStoreInstructionElContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterVLoadStoreInstructionEl(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitVLoadStoreInstructionEl(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    if (typedVisitor != null) return typedVisitor.VisitVLoadStoreInstructionEl(this);
		    else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Three floating operands, FdContext, FsContext and FtContext, under OPCODE_FRTYPE. Each is
	/// fetched at index 0 of its own type.
	/// </summary>
	public class FRTypeInstructionContext : InstructionContext {
		public FtContext ft() {
			return GetRuleContext<FtContext>(0);
		}
		public FsContext fs() {
			return GetRuleContext<FsContext>(0);
		}
		public ITerminalNode OPCODE_FRTYPE() { return GetToken(MIPSAssemblyParser.OPCODE_FRTYPE, 0); }
		/// <summary>
		/// Lists the separators between the three operands, empty if none were parsed.
		/// </summary>
		public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
		public FdContext fd() {
			return GetRuleContext<FdContext>(0);
		}
		public ITerminalNode COMMA(int i) {
			return GetToken(MIPSAssemblyParser.COMMA, i);
		}
		public FRTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterFRTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitFRTypeInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    if (typedVisitor != null) return typedVisitor.VisitFRTypeInstruction(this);
		    else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Vector counterpart of the three-operand forms: VdContext, VsContext and VtContext under an
	/// OPCODE_VR token.
	/// </summary>
	public class VRTypeInstructionContext : InstructionContext {
		public VsContext vs() {
			return GetRuleContext<VsContext>(0);
		}
		public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
		public VtContext vt() {
			return GetRuleContext<VtContext>(0);
		}
		public ITerminalNode OPCODE_VR() { return GetToken(MIPSAssemblyParser.OPCODE_VR, 0); }
		/// <summary>
		/// Counts only COMMA tokens: with the usual two separators, COMMA(1) is the second one.
		/// </summary>
		public ITerminalNode COMMA(int i) {
			return GetToken(MIPSAssemblyParser.COMMA, i);
		}
		public VdContext vd() {
			return GetRuleContext<VdContext>(0);
		}
		public VRTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterVRTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitVRTypeInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    if (typedVisitor != null) return typedVisitor.VisitVRTypeInstruction(this);
		    else return visitor.VisitChildren(this);
		}
	}
	/// <summary>
	/// Mixes operand kinds, an RtContext and an FsContext, under OPCODE_FMOVTYPE, so a consumer
	/// resolves them through different context types.
	/// </summary>
	public class FMovTypeInstructionContext : InstructionContext {
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		public ITerminalNode OPCODE_FMOVTYPE() { return GetToken(MIPSAssemblyParser.OPCODE_FMOVTYPE, 0); }
		public FsContext fs() {
			return GetRuleContext<FsContext>(0);
		}
		public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
		public FMovTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.EnterFMovTypeInstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
		    IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
		    if (typedListener != null) typedListener.ExitFMovTypeInstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
		    IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
		    // VisitFMovTypeInstruction gets the node itself and can reach rt() and fs() from it.
		    if (typedVisitor != null) return typedVisitor.VisitFMovTypeInstruction(this);
		    else return visitor.VisitChildren(this);
		}
	}
	public partial class LuiTypeInstructionContext : InstructionContext {
		/// <summary>
		/// First RtContext child of an OPCODE_LUITYPE node, or null when missing.
		/// </summary>
		public RtContext rt() {
			return GetRuleContext<RtContext>(0);
		}
		public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
		public ITerminalNode OPCODE_LUITYPE() { return GetToken(MIPSAssemblyParser.OPCODE_LUITYPE, 0); }
		/// <summary>
		/// First ImmContext child. Any check of its value happens where this subtree is consumed,
		/// not in this node.
		/// </summary>
		public ImmContext imm() {
			return GetRuleContext<ImmContext>(0);
		}
		/// <summary>
		/// Like the other constructors, copies the generic InstructionContext's state so this node
		/// replaces it in the tree.
		/// </summary>
		public LuiTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
	}
}
}
