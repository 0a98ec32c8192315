/*
 * Holds the tree node classes for the rawhex, imm, branchoffset, target, immhex, immdec, immbin
 * and register rules. Each rule has a base context built with a parent and an invoking state.
 * Labeled subclasses are constructed from that base context and take over its state through
 * CopyFrom. Accessors fetch the first child of a given rule or token type, so a value is reached
 * by walking down, e.g. ImmContext, then HexDigitContext, then ImmhexContext, then
 * HexValueContext, then its HEX token. A tree walker calls EnterRule and ExitRule to notify
 * listeners, and Accept sends visitors to the matching typed Visit method.
 */
using Antlr4.Runtime;
using Antlr4.Runtime.Tree;

namespace BelnoVia {
public partial class MIPSAssemblyParser : Parser {
	public partial class LuiTypeInstructionVariableContext : InstructionContext {
		/// <summary>
		/// ExitRule runs after the walker has finished every child of this node, so
		/// ExitLuiTypeInstructionVariable sees the operands of this alternative already walked.
		/// </summary>
		public override void ExitRule(IParseTreeListener listener) {
			// The as cast gives null for a listener that does not implement IMIPSAssemblyListener,
			// and such a listener is then skipped without an exception; every hook below uses the
			// same pattern.
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitLuiTypeInstructionVariable(this);
		}
		/// <summary>
		/// DebuggerNonUserCode lets the debugger step over this dispatch under Just My Code, so
		/// stepping goes straight into the visitor's own method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			// A visitor built for this grammar gets the typed VisitLuiTypeInstructionVariable
			// call, and its return value is passed back unchanged.
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitLuiTypeInstructionVariable(this);
			else return visitor.VisitChildren(this);
		}
	}

	public partial class RawhexContext : ParserRuleContext {
		/// <summary>
		/// Builds a RawhexContext while the rule is being parsed. parent links the node into the
		/// tree, and invokingState records the parser state that called the rule, which error
		/// reporting and recovery use. HexbytesContext and HexformatContext are later built from
		/// such a node.
		/// </summary>
		public RawhexContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		/// <summary>
		/// RULE_rawhex is inherited unchanged by HexbytesContext and HexformatContext, so code that
		/// switches on the rule index cannot tell the two alternatives apart and must check the
		/// runtime type instead.
		/// </summary>
		public override int RuleIndex { get { return RULE_rawhex; } }
		/// <summary>
		/// The alternative constructors chain to this parameterless constructor implicitly; it
		/// leaves the parent and the tokens unset until CopyFrom fills them in.
		/// </summary>
		public RawhexContext() : base() { }
		/// <summary>
		/// Taking a RawhexContext keeps copies within one rule. ParserRuleContext.CopyFrom copies
		/// the parent link, the invoking state and the start and stop tokens, so the alternative
		/// spans the same input as the context it came from.
		/// </summary>
		public virtual void CopyFrom(RawhexContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class HexbytesContext : RawhexContext {
		/// <summary>
		/// GetToken(MIPSAssemblyParser.HEXBYTES, 0) scans the children for terminals of token type HEXBYTES and returns the first
		/// one, or null when none is present, for example after error recovery dropped the token.
		/// </summary>
		public ITerminalNode HEXBYTES() { return GetToken(MIPSAssemblyParser.HEXBYTES, 0); }
		/// <summary>
		/// Chains to RawhexContext() and then adopts the given context's tree position, so a
		/// listener on this node sees the same parent and token span as the context it was built
		/// from.
		/// </summary>
		public HexbytesContext(RawhexContext context) { CopyFrom(context); }
		/// <summary>
		/// EnterRule fires before any child of this node is walked, so EnterHexbytes runs ahead of
		/// the walker's report of the HEXBYTES terminal.
		/// </summary>
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterHexbytes(this);
		}
		/// <summary>
		/// By ExitHexbytes the walker has also reported the HEXBYTES terminal, and a listener that
		/// collects bytes on exit can read the token text through HEXBYTES().GetText() once it has
		/// checked for null.
		/// </summary>
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitHexbytes(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			// A visitor that is not an IMIPSAssemblyVisitor does not skip the node: VisitChildren
			// walks into the HEXBYTES terminal and returns whatever that visitor's own child
			// handling yields.
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitHexbytes(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class HexformatContext : RawhexContext {
		/// <summary>
		/// Returns the first InstructionContext child or null.
		/// GetRuleContext&lt;InstructionContext&gt;(0) counts only children of that type, so tokens
		/// before the instruction do not shift index 0.
		/// </summary>
		public InstructionContext instruction() {
			return GetRuleContext<InstructionContext>(0);
		}
		public HexformatContext(RawhexContext context) { CopyFrom(context); }
		/// <summary>
		/// EnterHexformat is raised before the nested instruction's own Enter hook, and
		/// ExitHexformat after its Exit hook, so the two bracket it.
		/// </summary>
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterHexformat(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitHexformat(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitHexformat(this);
			else return visitor.VisitChildren(this);
		}
	}

	public partial class ImmContext : ParserRuleContext {
		/// <summary>
		/// ImmContext is the base for the four immediate forms below: HexDigitContext,
		/// BinDigitContext, DecDigitContext and ImmformatContext. Each is constructed from an
		/// ImmContext and copies its state.
		/// </summary>
		public ImmContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		/// <summary>
		/// All four immediate alternatives report RULE_imm, so telling the hex, binary, decimal
		/// and instruction forms apart needs a type test or the typed listener hooks.
		/// </summary>
		public override int RuleIndex { get { return RULE_imm; } }
		public ImmContext() : base() { }
		/// <summary>
		/// CopyFrom is virtual, so a subclass can extend what is copied; here it just forwards to
		/// ParserRuleContext.CopyFrom.
		/// </summary>
		public virtual void CopyFrom(ImmContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class HexDigitContext : ImmContext {
		/// <summary>
		/// Returns the nested ImmhexContext or null. That node is a HexValueContext holding the HEX
		/// token or an Immformat1Context holding an instruction, so reading a hex number takes two
		/// more steps down.
		/// </summary>
		public ImmhexContext immhex() {
			return GetRuleContext<ImmhexContext>(0);
		}
		public HexDigitContext(ImmContext context) { CopyFrom(context); }
		/// <summary>
		/// EnterHexDigit fires before EnterHexValue or EnterImmformat1 of the nested immhex node. A
		/// listener can use it to note that the following hex value belongs to an immediate, not a
		/// branch or target offset.
		/// </summary>
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterHexDigit(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitHexDigit(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitHexDigit(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class BinDigitContext : ImmContext {
		/// <summary>
		/// Returns the nested ImmbinContext or null. Its alternatives are BinValueContext, with a
		/// BIN token, and Immformat3Context, with an instruction.
		/// </summary>
		public ImmbinContext immbin() {
			return GetRuleContext<ImmbinContext>(0);
		}
		public BinDigitContext(ImmContext context) { CopyFrom(context); }
		/// <summary>
		/// EnterBinDigit precedes the hooks of the nested ImmbinContext, in the same order as the
		/// hex path.
		/// </summary>
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterBinDigit(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitBinDigit(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitBinDigit(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class DecDigitContext : ImmContext {
		/// <summary>
		/// Returns the nested ImmdecContext or null. That node is a DecValueContext holding the DEC
		/// token or an Immformat2Context.
		/// </summary>
		public ImmdecContext immdec() {
			return GetRuleContext<ImmdecContext>(0);
		}
		public DecDigitContext(ImmContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterDecDigit(this);
		}
		/// <summary>
		/// ExitDecDigit runs after ExitDecValue or ExitImmformat2 of the child, so anything a
		/// listener worked out from the DEC text is already available here.
		/// </summary>
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitDecDigit(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitDecDigit(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class ImmformatContext : ImmContext {
		/// <summary>
		/// Unlike the three digit forms, ImmformatContext holds an InstructionContext directly
		/// instead of a typed immediate node. The result is null if no instruction child was built.
		/// </summary>
		public InstructionContext instruction() {
			return GetRuleContext<InstructionContext>(0);
		}
		public ImmformatContext(ImmContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterImmformat(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitImmformat(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitImmformat(this);
			else return visitor.VisitChildren(this);
		}
	}

	public partial class BranchoffsetContext : ParserRuleContext {
		/// <summary>
		/// BranchoffsetContext has two alternatives: BranchformatContext, with an instruction, and
		/// HexBranchOffsetContext, with a hex immediate. Both adopt this node's state through
		/// CopyFrom.
		/// </summary>
		public BranchoffsetContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		/// <summary>
		/// RULE_branchoffset is shared by both branch-offset alternatives.
		/// </summary>
		public override int RuleIndex { get { return RULE_branchoffset; } }
		public BranchoffsetContext() : base() { }
		public virtual void CopyFrom(BranchoffsetContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class BranchformatContext : BranchoffsetContext {
		/// <summary>
		/// Returns the first InstructionContext child or null. The same accessor name appears on
		/// every format and expr alternative, and each returns only its own child.
		/// </summary>
		public InstructionContext instruction() {
			return GetRuleContext<InstructionContext>(0);
		}
		public BranchformatContext(BranchoffsetContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterBranchformat(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitBranchformat(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitBranchformat(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class HexBranchOffsetContext : BranchoffsetContext {
		/// <summary>
		/// This class reuses ImmhexContext, so a hex branch offset goes through the same
		/// HexValueContext and Immformat1Context nodes as a hex immediate. EnterHexValue fires for
		/// both, and a listener must look at the parent chain, here a HexBranchOffsetContext, to
		/// tell them apart.
		/// </summary>
		public ImmhexContext immhex() {
			return GetRuleContext<ImmhexContext>(0);
		}
		public HexBranchOffsetContext(BranchoffsetContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterHexBranchOffset(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitHexBranchOffset(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitHexBranchOffset(this);
			else return visitor.VisitChildren(this);
		}
	}

	public partial class TargetContext : ParserRuleContext {
		/// <summary>
		/// TargetContext follows the same base-and-alternatives scheme, with HexTargetOffsetContext
		/// and TargetformatContext.
		/// </summary>
		public TargetContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_target; } }
		public TargetContext() : base() { }
		public virtual void CopyFrom(TargetContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class HexTargetOffsetContext : TargetContext {
		/// <summary>
		/// This is a third user of ImmhexContext, alongside HexDigitContext and
		/// HexBranchOffsetContext, so any change to the immhex node's shape affects immediates,
		/// branch offsets and targets alike.
		/// </summary>
		public ImmhexContext immhex() {
			return GetRuleContext<ImmhexContext>(0);
		}
		public HexTargetOffsetContext(TargetContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterHexTargetOffset(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitHexTargetOffset(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitHexTargetOffset(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class TargetformatContext : TargetContext {
		/// <summary>
		/// Returns the InstructionContext child of a target written in this form, or null.
		/// </summary>
		public InstructionContext instruction() {
			return GetRuleContext<InstructionContext>(0);
		}
		public TargetformatContext(TargetContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterTargetformat(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitTargetformat(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTargetformat(this);
			else return visitor.VisitChildren(this);
		}
	}

	public partial class ImmhexContext : ParserRuleContext {
		/// <summary>
		/// ImmhexContext is reached from HexDigitContext, HexBranchOffsetContext and
		/// HexTargetOffsetContext, and its alternatives are Immformat1Context and HexValueContext.
		/// </summary>
		public ImmhexContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		/// <summary>
		/// RULE_immhex is common to Immformat1Context and HexValueContext.
		/// </summary>
		public override int RuleIndex { get { return RULE_immhex; } }
		public ImmhexContext() : base() { }
		public virtual void CopyFrom(ImmhexContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class Immformat1Context : ImmhexContext {
		/// <summary>
		/// Immformat1Context is the instruction alternative of immhex, and this returns its
		/// InstructionContext or null.
		/// </summary>
		public InstructionContext instruction() {
			return GetRuleContext<InstructionContext>(0);
		}
		public Immformat1Context(ImmhexContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterImmformat1(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitImmformat1(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitImmformat1(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class HexValueContext : ImmhexContext {
		/// <summary>
		/// HEX() returns the first child terminal of token type 9, or null. It returns a node, not
		/// a number, and the text comes from GetText() on it.
		/// </summary>
		public ITerminalNode HEX() { return GetToken(MIPSAssemblyParser.HEX, 0); }
		public HexValueContext(ImmhexContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterHexValue(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitHexValue(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitHexValue(this);
			else return visitor.VisitChildren(this);
		}
	}

	public partial class ImmdecContext : ParserRuleContext {
		/// <summary>
		/// ImmdecContext groups Immformat2Context and DecValueContext, and DecDigitContext.immdec()
		/// reaches it.
		/// </summary>
		public ImmdecContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_immdec; } }
		public ImmdecContext() : base() { }
		public virtual void CopyFrom(ImmdecContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class Immformat2Context : ImmdecContext {
		/// <summary>
		/// Returns the InstructionContext of the decimal instruction form, or null.
		/// </summary>
		public InstructionContext instruction() {
			return GetRuleContext<InstructionContext>(0);
		}
		public Immformat2Context(ImmdecContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterImmformat2(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitImmformat2(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitImmformat2(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class DecValueContext : ImmdecContext {
		/// <summary>
		/// DEC() returns the first terminal of token type 10, or null, and the decimal text comes
		/// from GetText() on it.
		/// </summary>
		public ITerminalNode DEC() { return GetToken(MIPSAssemblyParser.DEC, 0); }
		public DecValueContext(ImmdecContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterDecValue(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitDecValue(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitDecValue(this);
			else return visitor.VisitChildren(this);
		}
	}

	public partial class ImmbinContext : ParserRuleContext {
		/// <summary>
		/// ImmbinContext is the binary counterpart, with BinValueContext and Immformat3Context as
		/// alternatives.
		/// </summary>
		public ImmbinContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_immbin; } }
		public ImmbinContext() : base() { }
		public virtual void CopyFrom(ImmbinContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class BinValueContext : ImmbinContext {
		/// <summary>
		/// BIN() returns the first child terminal of token type 11, or null when it is absent.
		/// </summary>
		public ITerminalNode BIN() { return GetToken(MIPSAssemblyParser.BIN, 0); }
		public BinValueContext(ImmbinContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterBinValue(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitBinValue(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitBinValue(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class Immformat3Context : ImmbinContext {
		/// <summary>
		/// Returns the instruction child of Immformat3Context, or null.
		/// </summary>
		public InstructionContext instruction() {
			return GetRuleContext<InstructionContext>(0);
		}
		public Immformat3Context(ImmbinContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterImmformat3(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitImmformat3(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitImmformat3(this);
			else return visitor.VisitChildren(this);
		}
	}

	public partial class RsContext : ParserRuleContext {
		/// <summary>
		/// RsContext has three alternatives: RsregContext and RsfregContext each hold one register
		/// token, and RsexprContext holds an instruction.
		/// </summary>
		public RsContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_rs; } }
		public RsContext() : base() { }
		public virtual void CopyFrom(RsContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class RsregContext : RsContext {
		/// <summary>
		/// REG() uses the parser's named REG constant as the token type. RtregContext reads the
		/// same token kind, so the parent context type, not the token, tells whether a register is
		/// in the Rs or the Rt position.
		/// </summary>
		public ITerminalNode REG() { return GetToken(MIPSAssemblyParser.REG, 0); }
		public RsregContext(RsContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterRsreg(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitRsreg(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRsreg(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class RsexprContext : RsContext {
		public InstructionContext instruction() {
			return GetRuleContext<InstructionContext>(0);
		}
		public RsexprContext(RsContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterRsexpr(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitRsexpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRsexpr(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class RsfregContext : RsContext {
		/// <summary>
		/// FREG() returns the first FREG terminal or null. RsregContext and RsfregContext are
		/// separate classes, so a listener handles the two token kinds through different hooks.
		/// </summary>
		public ITerminalNode FREG() { return GetToken(MIPSAssemblyParser.FREG, 0); }
		public RsfregContext(RsContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterRsfreg(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitRsfreg(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRsfreg(this);
			else return visitor.VisitChildren(this);
		}
	}

	public partial class RtContext : ParserRuleContext {
		/// <summary>
		/// RtContext has RtfregContext, RtregContext and RtexprContext, the same child shapes as
		/// the Rs alternatives but listed in a different order.
		/// </summary>
		public RtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		/// <summary>
		/// All three Rt alternatives report RULE_rt, against RULE_rs for the Rs ones, and this index
		/// and the typed hooks are what separate the two positions.
		/// </summary>
		public override int RuleIndex { get { return RULE_rt; } }
		public RtContext() : base() { }
		public virtual void CopyFrom(RtContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class RtfregContext : RtContext {
		public ITerminalNode FREG() { return GetToken(MIPSAssemblyParser.FREG, 0); }
		public RtfregContext(RtContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterRtfreg(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitRtfreg(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRtfreg(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class RtregContext : RtContext {
		public ITerminalNode REG() { return GetToken(MIPSAssemblyParser.REG, 0); }
		public RtregContext(RtContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterRtreg(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitRtreg(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRtreg(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class RtexprContext : RtContext {
		/// <summary>
		/// Returns the instruction child of the Rt expression form, or null.
		/// </summary>
		public InstructionContext instruction() {
			return GetRuleContext<InstructionContext>(0);
		}
		public RtexprContext(RtContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterRtexpr(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitRtexpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRtexpr(this);
			else return visitor.VisitChildren(this);
		}
	}

	public partial class RdContext : ParserRuleContext {
		/// <summary>
		/// RdContext is the base for RdexprContext, which is built from it through CopyFrom like
		/// the other rules.
		/// </summary>
		public RdContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		/// <summary>
		/// RULE_rd is the last of the rule indices, from RULE_rawhex on, that the base contexts here use.
		/// </summary>
		public override int RuleIndex { get { return RULE_rd; } }
		public RdContext() : base() { }
		public virtual void CopyFrom(RdContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class RdexprContext : RdContext {
		/// <summary>
		/// Returns the first InstructionContext child of this Rd expression form, or null when none
		/// was built.
		/// </summary>
		public InstructionContext instruction() {
			return GetRuleContext<InstructionContext>(0);
		}
		/// <summary>
		/// Chains to RdContext() and then copies the given context's parent, invoking state and
		/// token span.
		/// </summary>
		public RdexprContext(RdContext context) { CopyFrom(context); }
	}
}
} // namespace BelnoVia
