#pragma warning disable 1591
namespace BelnoVia {
using System;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using DFA = Antlr4.Runtime.Dfa.DFA;

using IToken = Antlr4.Runtime.IToken;

public partial class MIPSAssemblyParser : Parser {
	public partial class VariableinstructionContext : VarnameContext {
		public override void EnterRule(IParseTreeListener listener) {
			// A listener that does not implement IMIPSAssemblyListener gets no callback for this
			// node, but the walk still goes on.
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterVariableinstruction(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitVariableinstruction(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			// A visitor that is not an IMIPSAssemblyVisitor still reaches the children through
			// VisitChildren.
			if (typedVisitor != null) return typedVisitor.VisitVariableinstruction(this);
			else return visitor.VisitChildren(this);
		}
	}

	/// <summary>
	/// The shared base of both ascii forms, so each reports RULE_ascii as its rule.
	/// </summary>
	public class AsciiContext : ParserRuleContext {
		public AsciiContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_ascii; } }
		public AsciiContext() { }
		/// <summary>
		/// Used only by the form constructors, which take over what the parser put in the plain
		/// context.
		/// </summary>
		public virtual void CopyFrom(AsciiContext context) {
			base.CopyFrom(context);
		}
	}
	public class AsciistringContext : AsciiContext {
		/// <summary>
		/// The first QUOTES token under this node, or null if there is none.
		/// </summary>
		public ITerminalNode QUOTES() { return GetToken(MIPSAssemblyParser.QUOTES, 0); }
		public AsciistringContext(AsciiContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterAsciistring(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitAsciistring(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitAsciistring(this);
			else return visitor.VisitChildren(this);
		}
	}
	public class AsciiformatContext : AsciiContext {
		public InstructionContext instruction() {
			// The first instruction child of this node, or null if there is none.
			return GetRuleContext<InstructionContext>(0);
		}
		public AsciiformatContext(AsciiContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.EnterAsciiformat(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
			if (typedListener != null) typedListener.ExitAsciiformat(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitAsciiformat(this);
			else return visitor.VisitChildren(this);
		}
	}
}
} // namespace BelnoVia
#pragma warning restore 1591
