/*
 * Defines parse-tree node types for a group of operand and name rules of the MIPS assembly grammar
 * (rd, base, ts, fs, ft, fd, vs, vt, vd, labelname, varname). Each rule has a context class plus
 * one subclass per labeled alternative. Each subclass is built from an already populated rule
 * context, whose tree position its constructor copies in through CopyFrom. During a tree walk the
 * subclass routes EnterRule and ExitRule to its own IMIPSAssemblyListener callbacks and Accept to
 * its own IMIPSAssemblyVisitor method. Accessors such as REG(), FREG(), TREG(), TEXT() and
 * instruction() read the first matching child of the node.
 */
namespace BelnoVia {
    public partial class MIPSAssemblyParser : Antlr4.Runtime.Parser {
        public partial class RdexprContext : RdContext {
            /// <summary>
            /// A tree walker calls this before walking the node's children; forwarding to
            /// EnterRdexpr lets a listener handle this alternative apart from Rdreg and Rdfreg,
            /// which share the same RdContext base.
            /// </summary>
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                // The as cast yields null rather than throwing when the listener implements only
                // the generic ANTLR listener interface and not this grammar's interface.
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                // When the cast failed the call is skipped, so a listener written for some other
                // grammar walks past this node without a callback and without an error.
                if (typedListener != null) typedListener.EnterRdexpr(this);
            }
            /// <summary>
            /// Runs after the children have been walked, so ExitRdexpr can rely on any state that
            /// listener callbacks for the nested nodes have already built up.
            /// </summary>
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitRdexpr(this);
            }
        
            /// <summary>
            /// Double dispatch: the visitor picks the result type, and this node picks the method.
            /// A visitor implementing IMIPSAssemblyVisitor&lt;string&gt; gets VisitRdexpr and its
            /// string result; a plain IParseTreeVisitor&lt;string&gt; gets VisitChildren, which
            /// treats the node as a generic rule.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                // Returning the typed visitor's result directly means that visitor decides whether
                // to descend; children are visited here only through the fallback branch.
                if (typedVisitor != null) return typedVisitor.VisitRdexpr(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Alternative of rd whose operand is a FREG token; code holding an RdContext checks the
        /// runtime type against this, RdregContext and RdexprContext to learn which form was
        /// parsed.
        /// </summary>
        public class RdfregContext : RdContext {
            /// <summary>
            /// GetToken counts only child terminals of the FREG type, so index 0 is the first FREG
            /// child even if other tokens come before it; the result is null when the node has no
            /// FREG child.
            /// </summary>
            public Antlr4.Runtime.Tree.ITerminalNode FREG() { return GetToken(MIPSAssemblyParser.FREG, 0); }
            /// <summary>
            /// The C# compiler chains this to RdContext's parameterless constructor; CopyFrom then
            /// takes over the parent link, invoking state and start and stop tokens of the context
            /// passed in.
            /// </summary>
            public RdfregContext(RdContext context) { CopyFrom(context); }
            /// <summary>
            /// Same listener routing as the expression alternative, but to EnterRdfreg, so a
            /// listener that only cares about floating register operands can ignore the other
            /// forms.
            /// </summary>
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterRdfreg(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitRdfreg(this);
            }
        
            /// <summary>
            /// Falls back to VisitChildren when the visitor is not typed for this grammar; for a
            /// FREG-only node that means visiting just the terminal.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitRdfreg(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Alternative of rd that holds a REG token; REG and FREG are separate token types, so an
        /// rd operand matches either this class or RdfregContext, never both at once.
        /// </summary>
        public class RdregContext : RdContext {
            /// <summary>
            /// Returns null rather than throwing when no REG child exists, so callers must check
            /// before reading the token's text.
            /// </summary>
            public Antlr4.Runtime.Tree.ITerminalNode REG() { return GetToken(MIPSAssemblyParser.REG, 0); }
            /// <summary>
            /// As with the other alternatives, the generic context passed in is not reused as the
            /// node; this new object takes its place after copying its state.
            /// </summary>
            public RdregContext(RdContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterRdreg(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitRdreg(this);
            }
        
            /// <summary>
            /// A visitor that wants the register name typically reads REG() inside VisitRdreg;
            /// without the typed interface only the children are visited.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitRdreg(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Rule context for the base operand; the parse tree never holds this type directly once an
        /// alternative is chosen, but it is the type that BasefregContext, BaseexprContext and
        /// BaseregContext share.
        /// </summary>
        public class BaseContext : Antlr4.Runtime.ParserRuleContext {
            /// <summary>
            /// Used when the node is first created under a parent; invokingState records the parser
            /// state that called the rule, which the runtime uses for error reporting and recovery.
            /// </summary>
            public BaseContext(Antlr4.Runtime.ParserRuleContext parent, int invokingState)
                : base(parent, invokingState)
            {
            }
            /// <summary>
            /// The runtime maps this index to the rule's name, for example in ToStringTree output,
            /// so every base alternative reports RULE_base regardless of its subclass.
            /// </summary>
            public override int RuleIndex { get { return RULE_base; } }
            /// <summary>
            /// Needed because each alternative's constructor implicitly calls this one; those
            /// constructors fill in parent and state through CopyFrom instead.
            /// </summary>
            public BaseContext() { }
            /// <summary>
            /// Subclass constructors pass a BaseContext, so overload resolution binds their call
            /// here; the method is virtual so a subclass could extend what is copied, though none
            /// in this file does.
            /// </summary>
            public virtual void CopyFrom(BaseContext context) {
                base.CopyFrom(context);
            }
        }

        /// <summary>
        /// Alternative of base that holds a FREG token, parallel to RdfregContext for the rd rule.
        /// </summary>
        public class BasefregContext : BaseContext {
            /// <summary>
            /// Index 0 selects the first FREG child; null if the node holds none.
            /// </summary>
            public Antlr4.Runtime.Tree.ITerminalNode FREG() { return GetToken(MIPSAssemblyParser.FREG, 0); }
            public BasefregContext(BaseContext context) { CopyFrom(context); }
            /// <summary>
            /// Forwards to EnterBasefreg; listeners not implementing IMIPSAssemblyListener receive
            /// nothing for this node.
            /// </summary>
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterBasefreg(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitBasefreg(this);
            }
        
            /// <summary>
            /// Typed visitors get VisitBasefreg and choose their own result; others fall back to
            /// visiting the children.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitBasefreg(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Alternative of base that wraps a nested instruction rule rather than a single token, so
        /// its subtree can be arbitrarily deep.
        /// </summary>
        public class BaseexprContext : BaseContext {
            /// <summary>
            /// GetRuleContext counts only children of type InstructionContext, so index 0 is the
            /// first such child even if tokens precede it; null when there is none.
            /// </summary>
            public InstructionContext instruction() { return GetRuleContext<InstructionContext>(0); }
            public BaseexprContext(BaseContext context) { CopyFrom(context); }
            /// <summary>
            /// A walker reaches EnterBaseexpr before any callbacks for the nested instruction, and
            /// ExitBaseexpr after all of them.
            /// </summary>
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterBaseexpr(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitBaseexpr(this);
            }
        
            /// <summary>
            /// With the fallback branch, VisitChildren descends into the InstructionContext child,
            /// so a generic visitor still reaches the nested instruction.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitBaseexpr(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Alternative of base that holds a REG token; code that handles base operands must cover
        /// this, the FREG form and the instruction form.
        /// </summary>
        public class BaseregContext : BaseContext {
            /// <summary>
            /// Null when the node has no REG child, so callers check before using the token.
            /// </summary>
            public Antlr4.Runtime.Tree.ITerminalNode REG() { return GetToken(MIPSAssemblyParser.REG, 0); }
            public BaseregContext(BaseContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterBasereg(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitBasereg(this);
            }
        
            /// <summary>
            /// Dispatches to VisitBasereg for typed visitors, otherwise to the generic children
            /// visit.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitBasereg(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Rule context for the ts operand; its alternatives are TsexprContext and TsregContext,
        /// and RuleIndex always reports RULE_ts.
        /// </summary>
        public class TsContext : Antlr4.Runtime.ParserRuleContext {
            public TsContext(Antlr4.Runtime.ParserRuleContext parent, int invokingState)
                : base(parent, invokingState)
            {
            }
            public override int RuleIndex { get { return RULE_ts; } }
            /// <summary>
            /// Required by the alternative subclasses, whose constructors call it implicitly before
            /// copying state in.
            /// </summary>
            public TsContext() { }
            /// <summary>
            /// Overload for TsContext arguments, which the ts alternatives' constructors bind to.
            /// </summary>
            public virtual void CopyFrom(TsContext context) {
                base.CopyFrom(context);
            }
        }

        /// <summary>
        /// Alternative of ts that wraps a nested instruction; its children are walked after
        /// EnterTsexpr and before ExitTsexpr.
        /// </summary>
        public class TsexprContext : TsContext {
            /// <summary>
            /// Returns the first InstructionContext child, or null when none exists.
            /// </summary>
            public InstructionContext instruction() { return GetRuleContext<InstructionContext>(0); }
            public TsexprContext(TsContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterTsexpr(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitTsexpr(this);
            }
        
            /// <summary>
            /// A generic visitor falls through to VisitChildren and so reaches the nested
            /// instruction.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitTsexpr(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Alternative of ts holding a TREG token, unlike the register alternatives of the other
        /// rules in this file, which hold REG or FREG.
        /// </summary>
        public class TsregContext : TsContext {
            /// <summary>
            /// Only TREG children are counted, so a REG token in this node would not be found here;
            /// null if there is no TREG child.
            /// </summary>
            public Antlr4.Runtime.Tree.ITerminalNode TREG() { return GetToken(MIPSAssemblyParser.TREG, 0); }
            /// <summary>
            /// State comes from the TsContext passed in, which this node replaces in the tree.
            /// </summary>
            public TsregContext(TsContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterTsreg(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitTsreg(this);
            }
        
            /// <summary>
            /// Routes typed visitors to VisitTsreg; others visit the lone terminal child through
            /// VisitChildren.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitTsreg(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Rule context for the fs operand, shared by FsregContext and FsexprContext; RuleIndex
        /// reports RULE_fs for both.
        /// </summary>
        public class FsContext : Antlr4.Runtime.ParserRuleContext {
            public FsContext(Antlr4.Runtime.ParserRuleContext parent, int invokingState)
                : base(parent, invokingState)
            {
            }
            public override int RuleIndex { get { return RULE_fs; } }
            public FsContext() { }
            /// <summary>
            /// The fs alternatives' constructors bind their CopyFrom call to this overload.
            /// </summary>
            public virtual void CopyFrom(FsContext context) {
                base.CopyFrom(context);
            }
        }

        /// <summary>
        /// Alternative of fs holding a FREG token; like the ft and fd register alternatives, it
        /// reads FREG rather than REG.
        /// </summary>
        public class FsregContext : FsContext {
            /// <summary>
            /// Null when no FREG child exists.
            /// </summary>
            public Antlr4.Runtime.Tree.ITerminalNode FREG() { return GetToken(MIPSAssemblyParser.FREG, 0); }
            public FsregContext(FsContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterFsreg(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitFsreg(this);
            }
        
            /// <summary>
            /// Typed visitors get VisitFsreg; generic ones visit the terminal child.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitFsreg(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Alternative of fs that wraps a nested instruction rather than a token.
        /// </summary>
        public class FsexprContext : FsContext {
            /// <summary>
            /// First InstructionContext child, or null if there is none.
            /// </summary>
            public InstructionContext instruction() { return GetRuleContext<InstructionContext>(0); }
            public FsexprContext(FsContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterFsexpr(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitFsexpr(this);
            }
        
            /// <summary>
            /// A generic visitor still reaches the nested instruction through VisitChildren.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitFsexpr(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Rule context for the ft operand, with an instruction alternative and a FREG alternative.
        /// </summary>
        public class FtContext : Antlr4.Runtime.ParserRuleContext {
            public FtContext(Antlr4.Runtime.ParserRuleContext parent, int invokingState)
                : base(parent, invokingState)
            {
            }
            public override int RuleIndex { get { return RULE_ft; } }
            public FtContext() { }
            /// <summary>
            /// Bound to by the FtexprContext and FtregContext constructors.
            /// </summary>
            public virtual void CopyFrom(FtContext context) {
                base.CopyFrom(context);
            }
        }

        /// <summary>
        /// Alternative of ft wrapping a nested instruction; EnterFtexpr fires before, ExitFtexpr
        /// after the nested callbacks.
        /// </summary>
        public class FtexprContext : FtContext {
            /// <summary>
            /// First InstructionContext child, or null.
            /// </summary>
            public InstructionContext instruction() { return GetRuleContext<InstructionContext>(0); }
            public FtexprContext(FtContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterFtexpr(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitFtexpr(this);
            }
        
            /// <summary>
            /// Typed visitors decide whether to descend into the instruction; the fallback always
            /// does.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitFtexpr(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Alternative of ft holding a FREG token.
        /// </summary>
        public class FtregContext : FtContext {
            /// <summary>
            /// Null when the node has no FREG child.
            /// </summary>
            public Antlr4.Runtime.Tree.ITerminalNode FREG() { return GetToken(MIPSAssemblyParser.FREG, 0); }
            public FtregContext(FtContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterFtreg(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitFtreg(this);
            }
        
            /// <summary>
            /// Routes typed visitors to VisitFtreg, others to the children.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitFtreg(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Rule context for the fd operand; FdexprContext and FdregContext both report RULE_fd.
        /// </summary>
        public class FdContext : Antlr4.Runtime.ParserRuleContext {
            public FdContext(Antlr4.Runtime.ParserRuleContext parent, int invokingState)
                : base(parent, invokingState)
            {
            }
            public override int RuleIndex { get { return RULE_fd; } }
            public FdContext() { }
            /// <summary>
            /// Used by the fd alternatives' constructors to take over the generic context's tree
            /// position.
            /// </summary>
            public virtual void CopyFrom(FdContext context) {
                base.CopyFrom(context);
            }
        }

        /// <summary>
        /// Alternative of fd that wraps a nested instruction.
        /// </summary>
        public class FdexprContext : FdContext {
            /// <summary>
            /// First InstructionContext child, null if absent.
            /// </summary>
            public InstructionContext instruction() { return GetRuleContext<InstructionContext>(0); }
            public FdexprContext(FdContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterFdexpr(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitFdexpr(this);
            }
        
            /// <summary>
            /// Fallback visits the nested instruction through VisitChildren.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitFdexpr(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Alternative of fd holding a FREG token.
        /// </summary>
        public class FdregContext : FdContext {
            /// <summary>
            /// Null when there is no FREG child.
            /// </summary>
            public Antlr4.Runtime.Tree.ITerminalNode FREG() { return GetToken(MIPSAssemblyParser.FREG, 0); }
            public FdregContext(FdContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterFdreg(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitFdreg(this);
            }
        
            /// <summary>
            /// Typed visitors get VisitFdreg; generic visitors visit the terminal.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitFdreg(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Rule context for the vs operand; unlike fs, ft and fd, its register alternative reads
        /// REG.
        /// </summary>
        public class VsContext : Antlr4.Runtime.ParserRuleContext {
            public VsContext(Antlr4.Runtime.ParserRuleContext parent, int invokingState)
                : base(parent, invokingState)
            {
            }
            public override int RuleIndex { get { return RULE_vs; } }
            public VsContext() { }
            /// <summary>
            /// Overload the vs alternatives' constructors bind to.
            /// </summary>
            public virtual void CopyFrom(VsContext context) {
                base.CopyFrom(context);
            }
        }

        /// <summary>
        /// Alternative of vs that wraps a nested instruction.
        /// </summary>
        public class VsexprContext : VsContext {
            /// <summary>
            /// First InstructionContext child, or null.
            /// </summary>
            public InstructionContext instruction() { return GetRuleContext<InstructionContext>(0); }
            public VsexprContext(VsContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterVsexpr(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitVsexpr(this);
            }
        
            /// <summary>
            /// A generic visitor reaches the nested instruction through VisitChildren.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitVsexpr(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Alternative of vs holding a REG token.
        /// </summary>
        public class VsregContext : VsContext {
            /// <summary>
            /// Null when no REG child exists.
            /// </summary>
            public Antlr4.Runtime.Tree.ITerminalNode REG() { return GetToken(MIPSAssemblyParser.REG, 0); }
            public VsregContext(VsContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterVsreg(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitVsreg(this);
            }
        
            /// <summary>
            /// Routes typed visitors to VisitVsreg.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitVsreg(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Rule context for the vt operand, shared by VtexprContext and VtregContext.
        /// </summary>
        public class VtContext : Antlr4.Runtime.ParserRuleContext {
            public VtContext(Antlr4.Runtime.ParserRuleContext parent, int invokingState)
                : base(parent, invokingState)
            {
            }
            public override int RuleIndex { get { return RULE_vt; } }
            public VtContext() { }
            /// <summary>
            /// Bound to by the vt alternatives' constructors.
            /// </summary>
            public virtual void CopyFrom(VtContext context) {
                base.CopyFrom(context);
            }
        }

        /// <summary>
        /// Alternative of vt wrapping a nested instruction.
        /// </summary>
        public class VtexprContext : VtContext {
            /// <summary>
            /// First InstructionContext child, or null.
            /// </summary>
            public InstructionContext instruction() { return GetRuleContext<InstructionContext>(0); }
            public VtexprContext(VtContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterVtexpr(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitVtexpr(this);
            }
        
            /// <summary>
            /// Fallback visits the nested instruction.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitVtexpr(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Alternative of vt holding a REG token.
        /// </summary>
        public class VtregContext : VtContext {
            /// <summary>
            /// Null when the node has no REG child.
            /// </summary>
            public Antlr4.Runtime.Tree.ITerminalNode REG() { return GetToken(MIPSAssemblyParser.REG, 0); }
            public VtregContext(VtContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterVtreg(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitVtreg(this);
            }
        
            /// <summary>
            /// Typed visitors get VisitVtreg; others visit the terminal.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitVtreg(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Rule context for the vd operand; VdregContext and VdexprContext both report RULE_vd.
        /// </summary>
        public class VdContext : Antlr4.Runtime.ParserRuleContext {
            public VdContext(Antlr4.Runtime.ParserRuleContext parent, int invokingState)
                : base(parent, invokingState)
            {
            }
            public override int RuleIndex { get { return RULE_vd; } }
            public VdContext() { }
            /// <summary>
            /// Overload the vd alternatives' constructors bind to.
            /// </summary>
            public virtual void CopyFrom(VdContext context) {
                base.CopyFrom(context);
            }
        }

        /// <summary>
        /// Alternative of vd holding a REG token.
        /// </summary>
        public class VdregContext : VdContext {
            /// <summary>
            /// Null when no REG child exists.
            /// </summary>
            public Antlr4.Runtime.Tree.ITerminalNode REG() { return GetToken(MIPSAssemblyParser.REG, 0); }
            public VdregContext(VdContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterVdreg(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitVdreg(this);
            }
        
            /// <summary>
            /// Routes typed visitors to VisitVdreg.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitVdreg(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Alternative of vd that wraps a nested instruction.
        /// </summary>
        public class VdexprContext : VdContext {
            /// <summary>
            /// First InstructionContext child, or null.
            /// </summary>
            public InstructionContext instruction() { return GetRuleContext<InstructionContext>(0); }
            public VdexprContext(VdContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterVdexpr(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitVdexpr(this);
            }
        
            /// <summary>
            /// A generic visitor reaches the nested instruction through VisitChildren.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitVdexpr(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Rule context for label names, with one alternative wrapping an instruction and one
        /// holding a TEXT token.
        /// </summary>
        public class LabelnameContext : Antlr4.Runtime.ParserRuleContext {
            public LabelnameContext(Antlr4.Runtime.ParserRuleContext parent, int invokingState)
                : base(parent, invokingState)
            {
            }
            public override int RuleIndex { get { return RULE_labelname; } }
            public LabelnameContext() { }
            /// <summary>
            /// Bound to by the LabelinstructionContext and LabeltextContext constructors.
            /// </summary>
            public virtual void CopyFrom(LabelnameContext context) {
                base.CopyFrom(context);
            }
        }

        /// <summary>
        /// Label alternative whose content is a nested instruction rule rather than plain text, so
        /// code reading label names must handle both forms.
        /// </summary>
        public class LabelinstructionContext : LabelnameContext {
            /// <summary>
            /// First InstructionContext child, or null.
            /// </summary>
            public InstructionContext instruction() { return GetRuleContext<InstructionContext>(0); }
            public LabelinstructionContext(LabelnameContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterLabelinstruction(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitLabelinstruction(this);
            }
        
            /// <summary>
            /// Typed visitors get VisitLabelinstruction; the fallback descends into the
            /// instruction.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitLabelinstruction(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Label alternative holding a single TEXT token.
        /// </summary>
        public class LabeltextContext : LabelnameContext {
            /// <summary>
            /// Only TEXT children are counted; null when the node has none, so check before reading
            /// the label's text.
            /// </summary>
            public Antlr4.Runtime.Tree.ITerminalNode TEXT() { return GetToken(MIPSAssemblyParser.TEXT, 0); }
            public LabeltextContext(LabelnameContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterLabeltext(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitLabeltext(this);
            }
        
            /// <summary>
            /// Routes typed visitors to VisitLabeltext; generic ones visit the terminal.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitLabeltext(this);
                else return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Rule context for variable names, with a TEXT alternative and an instruction alternative,
        /// mirroring the label name rule.
        /// </summary>
        public class VarnameContext : Antlr4.Runtime.ParserRuleContext {
            public VarnameContext(Antlr4.Runtime.ParserRuleContext parent, int invokingState)
                : base(parent, invokingState)
            {
            }
            public override int RuleIndex { get { return RULE_varname; } }
            public VarnameContext() { }
            /// <summary>
            /// Bound to by the VartextContext and VariableinstructionContext constructors.
            /// </summary>
            public virtual void CopyFrom(VarnameContext context) {
                base.CopyFrom(context);
            }
        }

        /// <summary>
        /// Variable name alternative holding a single TEXT token.
        /// </summary>
        public class VartextContext : VarnameContext {
            /// <summary>
            /// Null when no TEXT child exists.
            /// </summary>
            public Antlr4.Runtime.Tree.ITerminalNode TEXT() { return GetToken(MIPSAssemblyParser.TEXT, 0); }
            public VartextContext(VarnameContext context) { CopyFrom(context); }
            public override void EnterRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.EnterVartext(this);
            }
            public override void ExitRule(Antlr4.Runtime.Tree.IParseTreeListener listener) {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null) typedListener.ExitVartext(this);
            }
        
            /// <summary>
            /// Typed visitors get VisitVartext; others visit the terminal child.
            /// </summary>
            public override TResult Accept<TResult>(Antlr4.Runtime.Tree.IParseTreeVisitor<TResult> visitor) {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null) return typedVisitor.VisitVartext(this);
                else return visitor.VisitChildren(this);
            }
        }

        public partial class VariableinstructionContext : VarnameContext {
            /// <summary>
            /// Returns the first InstructionContext child, or null when there is none.
            /// </summary>
            public InstructionContext instruction() { return GetRuleContext<InstructionContext>(0); }
            /// <summary>
            /// Like the other alternatives, this takes over the tree position of the VarnameContext
            /// passed in through CopyFrom.
            /// </summary>
            public VariableinstructionContext(VarnameContext context) { CopyFrom(context); }
        }
    }
}
