// Unreachable code detected
#pragma warning disable 0162
// The variable '...' is assigned but its value is never used
#pragma warning disable 0219
// Missing XML comment for publicly visible type or member '...'
#pragma warning disable 1591

using System.Collections.Generic;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using DFA = Antlr4.Runtime.Dfa.DFA;

namespace BelnoVia {
	public partial class MIPSAssemblyParser : Parser {
		#region Nested classes

		public partial class SyncTypeInstructionContext : InstructionContext {
			/// <summary>
			/// Accept is the visitor entry point. The as-cast yields null when the visitor does not
			/// implement IMIPSAssemblyVisitor for this same TResult. In that case VisitChildren
			/// walks the children generically and aggregates their results, so a visitor of another
			/// result type still reaches the operands but never gets a sync-specific callback for
			/// this node.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitSyncTypeInstruction(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class ASCIIZTypeInstructionContext : InstructionContext {
			/// <summary>
			/// Returns the first child terminal of the OPCODE_ASCIIZ token type. GetToken returns
			/// null when no such child exists, for example after the parser recovered from a syntax
			/// error, so check the result before reading its text.
			/// </summary>
			public ITerminalNode OPCODE_ASCIIZ() { return GetToken(MIPSAssemblyParser.OPCODE_ASCIIZ, 0); }
			/// <summary>
			/// The ascii child holds the string operand of the directive. Index 0 selects the first
			/// child of type AsciiContext, and the result is null if the parser could not build
			/// one.
			/// </summary>
			public AsciiContext ascii() {
				return GetRuleContext<AsciiContext>(0);
			}
			/// <summary>
			/// CopyFrom takes over the state of the generic InstructionContext the parser built for
			/// the instruction rule. This lets this labeled node stand in for it in the tree, so
			/// listeners and visitors receive the specific alternative rather than the base
			/// instruction node.
			/// </summary>
			public ASCIIZTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// A tree walker calls this when it reaches this node, before walking its children. A
			/// listener that does not implement IMIPSAssemblyListener is skipped without error, so
			/// a plain IParseTreeListener sees only its generic callbacks.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterASCIIZTypeInstruction(this);
			}
			/// <summary>
			/// This mirrors EnterRule and runs after all children have been walked. A listener
			/// therefore sees every operand's enter and exit callbacks between its enter and exit
			/// calls for this directive.
			/// </summary>
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitASCIIZTypeInstruction(this);
			}
			/// <summary>
			/// The visitor dispatches in the same way as the other instruction nodes: a typed
			/// visitor gets VisitASCIIZTypeInstruction, and any other visitor falls back to
			/// visiting the children.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitASCIIZTypeInstruction(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class BTypeInstruction5LabelContext : InstructionContext {
			/// <summary>
			/// The opcode shares its token type with BTypeInstruction5Context. The two nodes differ
			/// only in whether the target is written as a label or as a numeric offset, so code
			/// that handles the opcode should handle both node types.
			/// </summary>
			public ITerminalNode OPCODE_BTYPE5() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE5, 0); }
			/// <summary>
			/// The branch target is given by name in this form. Resolving the label to an address
			/// is left to whoever walks the tree, since this node only holds the parsed label
			/// subtree.
			/// </summary>
			public LabelnameContext labelname() {
				return GetRuleContext<LabelnameContext>(0);
			}
			/// <summary>
			/// The form has exactly one separator, so this accessor takes the comma at index 0 and
			/// offers no indexed overload.
			/// </summary>
			public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
			public RsContext rs() {
				return GetRuleContext<RsContext>(0);
			}
			/// <summary>
			/// The base node's state is copied so this node can replace it in place, as in every
			/// labeled instruction alternative.
			/// </summary>
			public BTypeInstruction5LabelContext(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// Listeners that do not implement IMIPSAssemblyListener get no callback for this node.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterBTypeInstruction5Label(this);
			}
			/// <summary>
			/// The exit callback fires after the rs and labelname children have been walked.
			/// </summary>
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitBTypeInstruction5Label(this);
			}
			/// <summary>
			/// A visitor without the typed interface for this TResult falls through to
			/// VisitChildren.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitBTypeInstruction5Label(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class VLoadStoreInstructionElVariableContext : InstructionContext {
			/// <summary>
			/// The memory operand is a named variable rather than a register-plus-offset form. The
			/// varname subtree carries that name, and the node itself does not resolve it.
			/// </summary>
			public VarnameContext varname() {
				return GetRuleContext<VarnameContext>(0);
			}
			/// <summary>
			/// The opcode token type is shared with other load/store alternatives, so the node
			/// type, not the opcode, tells which operand shape was parsed.
			/// </summary>
			public ITerminalNode OPCODE_LOADSTORE() { return GetToken(MIPSAssemblyParser.OPCODE_LOADSTORE, 0); }
			/// <summary>
			/// ELEM is a separate terminal child. Like every token accessor here, it returns null
			/// if the parser did not attach that token.
			/// </summary>
			public ITerminalNode ELEM() { return GetToken(MIPSAssemblyParser.ELEM, 0); }
			public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
			/// <summary>
			/// The vt register operand is the first VtContext child.
			/// </summary>
			public VtContext vt() {
				return GetRuleContext<VtContext>(0);
			}
			public BaseContext @base() {
				return GetRuleContext<BaseContext>(0);
			}
			/// <summary>
			/// The generic instruction node's state is copied into this variable-operand
			/// alternative.
			/// </summary>
			public VLoadStoreInstructionElVariableContext(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// A listener receives EnterVLoadStoreInstructionElVariable only when it implements
			/// IMIPSAssemblyListener.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterVLoadStoreInstructionElVariable(this);
			}
			/// <summary>
			/// The exit callback runs after the varname, vt and base subtrees have been walked.
			/// </summary>
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitVLoadStoreInstructionElVariable(this);
			}
			/// <summary>
			/// An untyped visitor falls back to VisitChildren and aggregates its results over the
			/// operand subtrees.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitVLoadStoreInstructionElVariable(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class CLTypeInstructionContext : InstructionContext {
			/// <summary>
			/// This returns the first child terminal whose token type equals the constant passed, or
			/// null when no such child exists. The node has no operand accessors, only this opcode
			/// token.
			/// </summary>
			public ITerminalNode OPCODE_CLTYPE() { return GetToken(MIPSAssemblyParser.OPCODE_CLTYPE, 0); }
			/// <summary>
			/// The generic instruction node's state is copied so this opcode-only alternative takes
			/// its place in the tree.
			/// </summary>
			public CLTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// The enter callback is skipped for listeners that do not implement
			/// IMIPSAssemblyListener.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterCLTypeInstruction(this);
			}
			/// <summary>
			/// Because this node has no operand children, the exit callback follows the enter
			/// callback with only the opcode terminal visited in between.
			/// </summary>
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitCLTypeInstruction(this);
			}
			/// <summary>
			/// With no typed visitor, VisitChildren reaches only the opcode terminal.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitCLTypeInstruction(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class JTypeInstructionVariableContext : InstructionContext {
			/// <summary>
			/// The jump target is a named variable here, while JTypeInstructionContext takes a
			/// target subtree. Both forms use OPCODE_JTYPE, so the node type is what separates
			/// them.
			/// </summary>
			public VarnameContext varname() {
				return GetRuleContext<VarnameContext>(0);
			}
			/// <summary>
			/// The jump opcode terminal is returned, or null if it is absent.
			/// </summary>
			public ITerminalNode OPCODE_JTYPE() { return GetToken(MIPSAssemblyParser.OPCODE_JTYPE, 0); }
			/// <summary>
			/// The base node's state is copied, as in every labeled alternative.
			/// </summary>
			public JTypeInstructionVariableContext(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// The enter callback is delivered only to typed listeners.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterJTypeInstructionVariable(this);
			}
			/// <summary>
			/// The exit callback fires after the varname child has been walked.
			/// </summary>
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitJTypeInstructionVariable(this);
			}
			/// <summary>
			/// An untyped visitor falls back to visiting the opcode and varname children.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitJTypeInstructionVariable(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class FConTypeInstructionContext : InstructionContext {
			/// <summary>
			/// The ft and fs accessors each return the first child of their own context type. Two
			/// distinct register kinds need no index to tell them apart.
			/// </summary>
			public FtContext ft() {
				return GetRuleContext<FtContext>(0);
			}
			public FsContext fs() {
				return GetRuleContext<FsContext>(0);
			}
			/// <summary>
			/// One comma separates the two registers, so the single-comma accessor is enough here.
			/// </summary>
			public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
			public ITerminalNode OPCODE_CONTYPE() { return GetToken(MIPSAssemblyParser.OPCODE_CONTYPE, 0); }
			/// <summary>
			/// The generic instruction node's state is copied into this two-register alternative.
			/// </summary>
			public FConTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// The enter callback is delivered only to typed listeners.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterFConTypeInstruction(this);
			}
			/// <summary>
			/// The exit callback runs after both register subtrees have been walked.
			/// </summary>
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitFConTypeInstruction(this);
			}
			/// <summary>
			/// An untyped visitor falls back to visiting the two register subtrees.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitFConTypeInstruction(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class BTypeInstruction6Context : InstructionContext {
			/// <summary>
			/// This form carries four operand kinds, rd, rs, imm and branchoffset, each reached at
			/// index 0 because each kind appears once.
			/// </summary>
			public ITerminalNode OPCODE_BTYPE6() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE6, 0); }
			public RdContext rd() {
				return GetRuleContext<RdContext>(0);
			}
			public BranchoffsetContext branchoffset() {
				return GetRuleContext<BranchoffsetContext>(0);
			}
			/// <summary>
			/// All comma terminals are returned in tree order. This node has several separators, so
			/// the plain accessor returns a list and the indexed overload below picks a single one.
			/// </summary>
			public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
			public RsContext rs() {
				return GetRuleContext<RsContext>(0);
			}
			public ImmContext imm() {
				return GetRuleContext<ImmContext>(0);
			}
			/// <summary>
			/// The index i is zero-based over the same tree order that COMMA() returns, and
			/// GetToken yields null once i passes the last comma.
			/// </summary>
			public ITerminalNode COMMA(int i) {
				return GetToken(MIPSAssemblyParser.COMMA, i);
			}
			/// <summary>
			/// The base node's state is copied so this four-operand form replaces the generic node.
			/// </summary>
			public BTypeInstruction6Context(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// The enter callback is delivered only to typed listeners.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterBTypeInstruction6(this);
			}
			/// <summary>
			/// The exit callback runs after all operand subtrees and separators have been walked.
			/// </summary>
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitBTypeInstruction6(this);
			}
			/// <summary>
			/// An untyped visitor falls back to VisitChildren and combines the results from the
			/// operand subtrees.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitBTypeInstruction6(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class JTypeInstructionContext : InstructionContext {
			/// <summary>
			/// The jump destination is parsed as a target subtree, the counterpart of the varname
			/// operand in JTypeInstructionVariableContext.
			/// </summary>
			public TargetContext target() {
				return GetRuleContext<TargetContext>(0);
			}
			public ITerminalNode OPCODE_JTYPE() { return GetToken(MIPSAssemblyParser.OPCODE_JTYPE, 0); }
			/// <summary>
			/// The base node's state is copied into the target-operand jump form.
			/// </summary>
			public JTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// The enter callback is delivered only to typed listeners.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterJTypeInstruction(this);
			}
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitJTypeInstruction(this);
			}
			/// <summary>
			/// An untyped visitor falls back to visiting the opcode and target children.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitJTypeInstruction(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class BTypeInstruction7Context : InstructionContext {
			/// <summary>
			/// The operand set matches BTypeInstruction6Context, but the opcode token type differs.
			/// A visitor can therefore handle both shapes alike while still telling them apart by
			/// node type.
			/// </summary>
			public RdContext rd() {
				return GetRuleContext<RdContext>(0);
			}
			public BranchoffsetContext branchoffset() {
				return GetRuleContext<BranchoffsetContext>(0);
			}
			public ITerminalNode OPCODE_BTYPE7() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE7, 0); }
			/// <summary>
			/// All separator terminals are returned in order, and the indexed overload further down
			/// picks one by zero-based position.
			/// </summary>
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
			/// <summary>
			/// The generic node's state is copied into this four-operand branch form.
			/// </summary>
			public BTypeInstruction7Context(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// The enter callback is delivered only to typed listeners.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterBTypeInstruction7(this);
			}
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitBTypeInstruction7(this);
			}
			/// <summary>
			/// An untyped visitor falls back to visiting the operand children.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitBTypeInstruction7(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class BTypeInstruction4Context : InstructionContext {
			/// <summary>
			/// The branch carries an offset and no register operand, so there are no comma
			/// accessors.
			/// </summary>
			public BranchoffsetContext branchoffset() {
				return GetRuleContext<BranchoffsetContext>(0);
			}
			public ITerminalNode OPCODE_BTYPE4() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE4, 0); }
			/// <summary>
			/// The base node's state is copied into this offset-only branch.
			/// </summary>
			public BTypeInstruction4Context(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// The enter callback is delivered only to typed listeners.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterBTypeInstruction4(this);
			}
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitBTypeInstruction4(this);
			}
			/// <summary>
			/// An untyped visitor falls back to visiting the opcode and branchoffset children.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitBTypeInstruction4(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class LITypeInstructionContext : InstructionContext {
			/// <summary>
			/// This form pairs a destination register with an immediate value, separated by the
			/// single comma below.
			/// </summary>
			public RdContext rd() {
				return GetRuleContext<RdContext>(0);
			}
			public ITerminalNode OPCODE_LITYPE() { return GetToken(MIPSAssemblyParser.OPCODE_LITYPE, 0); }
			public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
			public ImmContext imm() {
				return GetRuleContext<ImmContext>(0);
			}
			/// <summary>
			/// The generic node's state is copied so this register-and-immediate form replaces it.
			/// </summary>
			public LITypeInstructionContext(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// The enter callback is delivered only to typed listeners.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterLITypeInstruction(this);
			}
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitLITypeInstruction(this);
			}
			/// <summary>
			/// An untyped visitor falls back to visiting the rd and imm subtrees.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitLITypeInstruction(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class BTypeInstruction5Context : InstructionContext {
			/// <summary>
			/// This is the numeric-offset counterpart of BTypeInstruction5LabelContext, and both
			/// share the same opcode token type.
			/// </summary>
			public BranchoffsetContext branchoffset() {
				return GetRuleContext<BranchoffsetContext>(0);
			}
			public ITerminalNode OPCODE_BTYPE5() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE5, 0); }
			public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
			public RsContext rs() {
				return GetRuleContext<RsContext>(0);
			}
			/// <summary>
			/// The base node's state is copied into this register-and-offset branch.
			/// </summary>
			public BTypeInstruction5Context(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// The enter callback is delivered only to typed listeners.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterBTypeInstruction5(this);
			}
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitBTypeInstruction5(this);
			}
			/// <summary>
			/// An untyped visitor falls back to visiting the rs and branchoffset children.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitBTypeInstruction5(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class BTypeInstruction7LabelVariableContext : InstructionContext {
			/// <summary>
			/// This form holds both a varname and a labelname child next to the rd and rs
			/// registers. Each is reached at index 0 because each kind occurs once.
			/// </summary>
			public VarnameContext varname() {
				return GetRuleContext<VarnameContext>(0);
			}
			public RdContext rd() {
				return GetRuleContext<RdContext>(0);
			}
			public ITerminalNode OPCODE_BTYPE7() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE7, 0); }
			public LabelnameContext labelname() {
				return GetRuleContext<LabelnameContext>(0);
			}
			/// <summary>
			/// The several commas are returned as a list in tree order, and the indexed overload
			/// below gives one by zero-based position, or null past the end.
			/// </summary>
			public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
			public RsContext rs() {
				return GetRuleContext<RsContext>(0);
			}
			public ITerminalNode COMMA(int i) {
				return GetToken(MIPSAssemblyParser.COMMA, i);
			}
			/// <summary>
			/// The generic node's state is copied into this label-and-variable branch form.
			/// </summary>
			public BTypeInstruction7LabelVariableContext(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// The enter callback is delivered only to typed listeners.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterBTypeInstruction7LabelVariable(this);
			}
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitBTypeInstruction7LabelVariable(this);
			}
			/// <summary>
			/// An untyped visitor falls back to visiting all operand subtrees.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitBTypeInstruction7LabelVariable(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class TrapTypeInstruction2Context : InstructionContext {
			/// <summary>
			/// The trap compares two registers, rt and rs, which are distinct context types, so
			/// each accessor uses index 0.
			/// </summary>
			public RtContext rt() {
				return GetRuleContext<RtContext>(0);
			}
			public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
			public ITerminalNode OPCODE_TRAP2() { return GetToken(MIPSAssemblyParser.OPCODE_TRAP2, 0); }
			public RsContext rs() {
				return GetRuleContext<RsContext>(0);
			}
			/// <summary>
			/// The base node's state is copied into this two-register trap form.
			/// </summary>
			public TrapTypeInstruction2Context(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// The enter callback is delivered only to typed listeners.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterTrapTypeInstruction2(this);
			}
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitTrapTypeInstruction2(this);
			}
			/// <summary>
			/// An untyped visitor falls back to visiting the rt and rs subtrees.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitTrapTypeInstruction2(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class BTypeInstruction2Context : InstructionContext {
			/// <summary>
			/// This returns the first child terminal whose token type equals the constant passed, or
			/// null when no such child is present.
			/// </summary>
			public ITerminalNode OPCODE_BTYPE2() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE2, 0); }
			public BranchoffsetContext branchoffset() {
				return GetRuleContext<BranchoffsetContext>(0);
			}
			public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
			public RsContext rs() {
				return GetRuleContext<RsContext>(0);
			}
			/// <summary>
			/// The generic node's state is copied into this register-and-offset branch form.
			/// </summary>
			public BTypeInstruction2Context(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// The enter callback is delivered only to typed listeners.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterBTypeInstruction2(this);
			}
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitBTypeInstruction2(this);
			}
			/// <summary>
			/// An untyped visitor falls back to visiting the rs and branchoffset children.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitBTypeInstruction2(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class BTypeInstruction3Context : InstructionContext {
			/// <summary>
			/// This branch has three register operands, rd, rt and rs, plus an offset. Each is
			/// fetched by its own context type at index 0.
			/// </summary>
			public RdContext rd() {
				return GetRuleContext<RdContext>(0);
			}
			public RtContext rt() {
				return GetRuleContext<RtContext>(0);
			}
			public BranchoffsetContext branchoffset() {
				return GetRuleContext<BranchoffsetContext>(0);
			}
			public ITerminalNode OPCODE_BTYPE3() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE3, 0); }
			/// <summary>
			/// With several separators, the commas are returned as a list, and the indexed overload
			/// below selects one.
			/// </summary>
			public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
			public RsContext rs() {
				return GetRuleContext<RsContext>(0);
			}
			public ITerminalNode COMMA(int i) {
				return GetToken(MIPSAssemblyParser.COMMA, i);
			}
			/// <summary>
			/// The base node's state is copied into this three-register branch form.
			/// </summary>
			public BTypeInstruction3Context(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// The enter callback is delivered only to typed listeners.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterBTypeInstruction3(this);
			}
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitBTypeInstruction3(this);
			}
			/// <summary>
			/// An untyped visitor falls back to visiting all register and offset subtrees.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitBTypeInstruction3(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class JRTypeInstructionContext : InstructionContext {
			/// <summary>
			/// The jump takes its destination from the rs register. The opcode uses OPCODE_JTYPE2,
			/// not the OPCODE_JTYPE of the other jump nodes.
			/// </summary>
			public RsContext rs() {
				return GetRuleContext<RsContext>(0);
			}
			public ITerminalNode OPCODE_JTYPE2() { return GetToken(MIPSAssemblyParser.OPCODE_JTYPE2, 0); }
			/// <summary>
			/// The generic node's state is copied into this register-jump form.
			/// </summary>
			public JRTypeInstructionContext(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// The enter callback is delivered only to typed listeners.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterJRTypeInstruction(this);
			}
			public override void ExitRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.ExitJRTypeInstruction(this);
			}
			/// <summary>
			/// An untyped visitor falls back to visiting the rs subtree.
			/// </summary>
			public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
				IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
				if (typedVisitor != null) return typedVisitor.VisitJRTypeInstruction(this);
				else return visitor.VisitChildren(this);
			}
		}
		public partial class LuiTypeInstructionVariableContext : InstructionContext {
			/// <summary>
			/// The value operand here is a named variable rather than an immediate, and it sits
			/// beside the rt register.
			/// </summary>
			public VarnameContext varname() {
				return GetRuleContext<VarnameContext>(0);
			}
			public RtContext rt() {
				return GetRuleContext<RtContext>(0);
			}
			public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
			/// <summary>
			/// This returns the first child terminal whose token type equals the constant passed, or
			/// null when absent.
			/// </summary>
			public ITerminalNode OPCODE_LUITYPE() { return GetToken(MIPSAssemblyParser.OPCODE_LUITYPE, 0); }
			/// <summary>
			/// The base node's state is copied so this register-and-variable form stands in for the
			/// generic instruction node.
			/// </summary>
			public LuiTypeInstructionVariableContext(InstructionContext context) { CopyFrom(context); }
			/// <summary>
			/// A listener receives EnterLuiTypeInstructionVariable only when it implements
			/// IMIPSAssemblyListener. Other listeners are skipped without error.
			/// </summary>
			public override void EnterRule(IParseTreeListener listener) {
				IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
				if (typedListener != null) typedListener.EnterLuiTypeInstructionVariable(this);
			}
		}
		#endregion
	}
}
