/*
 * Defines the parse-tree nodes for one assembly source: a root node that holds a sequence of
 * instruction nodes, a generic instruction node, and one subclass of it for each labelled form of
 * an instruction line. The forms cover branches, vector loads and stores, TLB operations and
 * include directives. Each subclass is built from an existing InstructionContext through CopyFrom,
 * so it takes over that node's parent link, invoking state and token span. Operand accessors look
 * up children by context type or token kind and return null when a child is absent. Tree walkers
 * reach the typed listener and visitor interfaces through EnterRule, ExitRule and Accept, and any
 * other listener or visitor gets the generic runtime behaviour.
 */
using System.Collections.Generic;
using Antlr4.Runtime;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;

namespace BelnoVia
{
    public partial class MIPSAssemblyParser : Parser
    {
        /// <summary>
        /// Root node of a parse. Its children are the instruction nodes in source order, and it
        /// reports RULE_mips32code.
        /// </summary>
        public class Mips32codeContext : Antlr4.Runtime.ParserRuleContext
        {
            /// <summary>
            /// Returns the i-th InstructionContext, counting only children of that type, so i is
            /// not a raw child index. An i past the last instruction gives null, not an exception.
            /// For example, with three instructions, instruction(2) is the last one and
            /// instruction(3) is null.
            /// </summary>
            public InstructionContext instruction(int i)
            {
                return GetRuleContext<InstructionContext>(i);
            }

            /// <summary>
            /// Collects every instruction child in source order. A source with no instructions
            /// yields an empty list, not null.
            /// </summary>
            public IReadOnlyList<InstructionContext> instruction()
            {
                return GetRuleContexts<InstructionContext>();
            }

            /// <summary>
            /// parent and invokingState tie this node to the node and parser state that entered the
            /// rule.
            /// </summary>
            public Mips32codeContext(Antlr4.Runtime.ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }

            /// <summary>
            /// The runtime uses this index to look up the rule's name, for example when printing
            /// the tree. It must match the parser's rule list, in which instruction is RULE_instruction.
            /// </summary>
            public override int RuleIndex { get { return RULE_mips32code; } }

            /// <summary>
            /// A tree walker calls this before it walks the children. A listener that does not
            /// implement IMIPSAssemblyListener is skipped without error, so a plain
            /// IParseTreeListener gets no callback for this node.
            /// </summary>
            public override void EnterRule(IParseTreeListener listener)
            {
                // The as cast gives null instead of throwing when the listener is of another type,
                // and the null check below turns that case into a no-op.
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.EnterMips32code(this);
                }
            }

            /// <summary>
            /// Counterpart of EnterRule, run after all children have been walked. By this point the
            /// listener has already seen every instruction beneath the root.
            /// </summary>
            public override void ExitRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.ExitMips32code(this);
                }
            }

            /// <summary>
            /// Double dispatch: a typed visitor gets VisitMips32code and decides for itself whether
            /// to descend into the instructions.
            /// </summary>
            public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor)
            {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null)
                {
                    return typedVisitor.VisitMips32code(this);
                }
                // Any other visitor falls back to VisitChildren, which visits each instruction in
                // turn and combines the results according to that visitor's own aggregation rules.
                return visitor.VisitChildren(this);
            }
        }
        /// <summary>
        /// Generic node for one instruction line. It has no operand accessors, so code that holds
        /// an InstructionContext must cast it to one of the labelled subclasses below to read
        /// operands.
        /// </summary>
        public class InstructionContext : Antlr4.Runtime.ParserRuleContext
        {
            public InstructionContext(Antlr4.Runtime.ParserRuleContext parent, int invokingState) : base(parent, invokingState) { }
            /// <summary>
            /// None of the subclasses overrides this, so every labelled instruction form reports
            /// the same rule index, RULE_instruction.
            /// </summary>
            public override int RuleIndex { get { return RULE_instruction; } }
            /// <summary>
            /// Each subclass constructor calls this implicitly and then fills the new node through
            /// CopyFrom, instead of taking parent and state arguments.
            /// </summary>
            public InstructionContext() { }
            /// <summary>
            /// Each subclass constructor routes through this. The base ParserRuleContext copy takes
            /// over the given node's parent link, invoking state and start and stop tokens, so the
            /// typed node covers the same source span.
            /// </summary>
            public virtual void CopyFrom(InstructionContext context) { base.CopyFrom(context); }
        }

        /// <summary>
        /// Branch form built on OPCODE_BTYPE6 with register nodes rd and rs, an imm node, a target
        /// labelname and several commas.
        /// </summary>
        public class BTypeInstruction6LabelContext : InstructionContext
        {
            /// <summary>
            /// Returns the first OPCODE_BTYPE6 terminal child, or null if there is none.
            /// </summary>
            public ITerminalNode OPCODE_BTYPE6() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE6, 0); }
            public RdContext rd() { return GetRuleContext<RdContext>(0); }
            public LabelnameContext labelname() { return GetRuleContext<LabelnameContext>(0); }
            /// <summary>
            /// All comma tokens in source order. COMMA(i) further down picks one by its position
            /// among the commas only.
            /// </summary>
            public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
            public RsContext rs() { return GetRuleContext<RsContext>(0); }
            /// <summary>
            /// Every operand accessor takes the first child of its context type. The order of
            /// members here therefore says nothing about where an operand stands in the line, and a
            /// missing operand yields null.
            /// </summary>
            public ImmContext imm() { return GetRuleContext<ImmContext>(0); }
            /// <summary>
            /// Index i counts commas only. With two commas, COMMA(1) is the second one and COMMA(2)
            /// is null.
            /// </summary>
            public ITerminalNode COMMA(int i) { return GetToken(MIPSAssemblyParser.COMMA, i); }

            /// <summary>
            /// Built from the generic node created for this line. CopyFrom takes over its tree
            /// links and token span.
            /// </summary>
            public BTypeInstruction6LabelContext(InstructionContext context) { CopyFrom(context); }

            /// <summary>
            /// Gives a typed listener its form-specific callback. Other listeners get nothing for
            /// this node, although the walker still descends into its children.
            /// </summary>
            public override void EnterRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.EnterBTypeInstruction6Label(this);
                }
            }

            public override void ExitRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.ExitBTypeInstruction6Label(this);
                }
            }

            /// <summary>
            /// A typed visitor gets VisitBTypeInstruction6Label. Any other visitor walks the
            /// opcode, the register nodes, the imm node, the labelname and the commas through
            /// VisitChildren.
            /// </summary>
            public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor)
            {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null)
                {
                    return typedVisitor.VisitBTypeInstruction6Label(this);
                }
                return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Include directive: the OPCODE_INCLUDE token together with an ascii operand node. It
        /// exposes only these two, with no comma accessor.
        /// </summary>
        public class IncludeTypeInstructionContext : InstructionContext
        {
            /// <summary>
            /// Null when the line has no ascii child, so callers that resolve the included name
            /// must check before reading it.
            /// </summary>
            public AsciiContext ascii() { return GetRuleContext<AsciiContext>(0); }
            public ITerminalNode OPCODE_INCLUDE() { return GetToken(MIPSAssemblyParser.OPCODE_INCLUDE, 0); }

            /// <summary>
            /// Like every labelled form, it is created from an existing InstructionContext rather
            /// than from parent and state arguments.
            /// </summary>
            public IncludeTypeInstructionContext(InstructionContext context) { CopyFrom(context); }

            public override void EnterRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.EnterIncludeTypeInstruction(this);
                }
            }

            public override void ExitRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.ExitIncludeTypeInstruction(this);
                }
            }

            /// <summary>
            /// A typed visitor gets VisitIncludeTypeInstruction. Any other visitor only walks the
            /// opcode token and the ascii node.
            /// </summary>
            public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor)
            {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null)
                {
                    return typedVisitor.VisitIncludeTypeInstruction(this);
                }
                return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Same operand set as the OPCODE_BTYPE6 label form, namely rd, rs, imm and labelname, but
        /// keyed to OPCODE_BTYPE7. Listeners and visitors therefore get a separate callback for it.
        /// </summary>
        public class BTypeInstruction7LabelContext : InstructionContext
        {
            public RdContext rd() { return GetRuleContext<RdContext>(0); }
            /// <summary>
            /// Returns the first OPCODE_BTYPE7 terminal child, or null if there is none.
            /// </summary>
            public ITerminalNode OPCODE_BTYPE7() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE7, 0); }
            public LabelnameContext labelname() { return GetRuleContext<LabelnameContext>(0); }
            public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
            public RsContext rs() { return GetRuleContext<RsContext>(0); }
            public ImmContext imm() { return GetRuleContext<ImmContext>(0); }
            public ITerminalNode COMMA(int i) { return GetToken(MIPSAssemblyParser.COMMA, i); }

            public BTypeInstruction7LabelContext(InstructionContext context) { CopyFrom(context); }

            /// <summary>
            /// Dispatches only to EnterBTypeInstruction7Label, so a listener that handles the
            /// OPCODE_BTYPE6 form must implement this callback too if it is to see both.
            /// </summary>
            public override void EnterRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.EnterBTypeInstruction7Label(this);
                }
            }

            public override void ExitRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.ExitBTypeInstruction7Label(this);
                }
            }

            public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor)
            {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null)
                {
                    return typedVisitor.VisitBTypeInstruction7Label(this);
                }
                return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Vector load or store whose offset is a varname node where VLoadStoreInstructionContext
        /// has an imm. Its operands are vt, a base node and the varname.
        /// </summary>
        public class VLoadStoreInstructionVariableContext : InstructionContext
        {
            public VarnameContext varname() { return GetRuleContext<VarnameContext>(0); }
            public ITerminalNode OPCODE_LOADSTORE() { return GetToken(MIPSAssemblyParser.OPCODE_LOADSTORE, 0); }
            /// <summary>
            /// Returns the first comma only. This form has no list accessor and no indexed comma
            /// accessor.
            /// </summary>
            public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
            public VtContext vt() { return GetRuleContext<VtContext>(0); }
            /// <summary>
            /// The @ prefix lets the C# keyword base serve as the method name. It returns the
            /// BaseContext child, not anything from the base class.
            /// </summary>
            public BaseContext @base() { return GetRuleContext<BaseContext>(0); }

            public VLoadStoreInstructionVariableContext(InstructionContext context) { CopyFrom(context); }

            public override void EnterRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.EnterVLoadStoreInstructionVariable(this);
                }
            }

            public override void ExitRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.ExitVLoadStoreInstructionVariable(this);
                }
            }

            /// <summary>
            /// A typed visitor gets VisitVLoadStoreInstructionVariable. Any other visitor walks vt,
            /// the base node, the varname and the tokens in source order.
            /// </summary>
            public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor)
            {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null)
                {
                    return typedVisitor.VisitVLoadStoreInstructionVariable(this);
                }
                return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Labelled OPCODE_BTYPE6 branch in which a varname node takes the place of the imm operand
        /// of BTypeInstruction6LabelContext. The rd, rs and labelname operands stay the same.
        /// </summary>
        public class BTypeInstruction6LabelVariableContext : InstructionContext
        {
            public ITerminalNode OPCODE_BTYPE6() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE6, 0); }
            /// <summary>
            /// Null if the line has no varname child. This accessor is the only difference in
            /// operands from the immediate-based form.
            /// </summary>
            public VarnameContext varname() { return GetRuleContext<VarnameContext>(0); }
            public RdContext rd() { return GetRuleContext<RdContext>(0); }
            public LabelnameContext labelname() { return GetRuleContext<LabelnameContext>(0); }
            public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
            public RsContext rs() { return GetRuleContext<RsContext>(0); }
            public ITerminalNode COMMA(int i) { return GetToken(MIPSAssemblyParser.COMMA, i); }

            public BTypeInstruction6LabelVariableContext(InstructionContext context) { CopyFrom(context); }

            /// <summary>
            /// A separate callback from EnterBTypeInstruction6Label, so a listener sees the
            /// immediate and variable spellings of the branch through different methods.
            /// </summary>
            public override void EnterRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.EnterBTypeInstruction6LabelVariable(this);
                }
            }

            public override void ExitRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.ExitBTypeInstruction6LabelVariable(this);
                }
            }

            public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor)
            {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null)
                {
                    return typedVisitor.VisitBTypeInstruction6LabelVariable(this);
                }
                return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Vector load or store with vt, an imm offset and a base operand, separated by a single
        /// comma.
        /// </summary>
        public class VLoadStoreInstructionContext : InstructionContext
        {
            public ITerminalNode OPCODE_LOADSTORE() { return GetToken(MIPSAssemblyParser.OPCODE_LOADSTORE, 0); }
            public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
            public VtContext vt() { return GetRuleContext<VtContext>(0); }
            /// <summary>
            /// Here the offset is an imm node. The variable form above exposes varname instead, and
            /// each form returns null for the accessor it lacks, because the other method does not
            /// exist on it.
            /// </summary>
            public ImmContext imm() { return GetRuleContext<ImmContext>(0); }
            public BaseContext @base() { return GetRuleContext<BaseContext>(0); }

            public VLoadStoreInstructionContext(InstructionContext context) { CopyFrom(context); }

            public override void EnterRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.EnterVLoadStoreInstruction(this);
                }
            }

            public override void ExitRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.ExitVLoadStoreInstruction(this);
                }
            }

            /// <summary>
            /// A typed visitor gets VisitVLoadStoreInstruction. Any other visitor walks vt, imm,
            /// the base node and the tokens through VisitChildren.
            /// </summary>
            public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor)
            {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null)
                {
                    return typedVisitor.VisitVLoadStoreInstruction(this);
                }
                return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Branch that names only a labelname after OPCODE_BTYPE4, with no register operands and no
        /// commas.
        /// </summary>
        public class BTypeInstruction4LabelContext : InstructionContext
        {
            public ITerminalNode OPCODE_BTYPE4() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE4, 0); }
            /// <summary>
            /// Null when no labelname child is present, which is the only operand this form
            /// carries.
            /// </summary>
            public LabelnameContext labelname() { return GetRuleContext<LabelnameContext>(0); }

            public BTypeInstruction4LabelContext(InstructionContext context) { CopyFrom(context); }

            public override void EnterRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.EnterBTypeInstruction4Label(this);
                }
            }

            public override void ExitRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.ExitBTypeInstruction4Label(this);
                }
            }

            /// <summary>
            /// A typed visitor gets VisitBTypeInstruction4Label. Any other visitor sees just the
            /// opcode token and the labelname.
            /// </summary>
            public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor)
            {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null)
                {
                    return typedVisitor.VisitBTypeInstruction4Label(this);
                }
                return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// OPCODE_BTYPE3 branch with three register nodes, rd, rs and rt, plus a labelname,
        /// separated by several commas.
        /// </summary>
        public class BTypeInstruction3LabelContext : InstructionContext
        {
            public RdContext rd() { return GetRuleContext<RdContext>(0); }
            public RtContext rt() { return GetRuleContext<RtContext>(0); }
            public ITerminalNode OPCODE_BTYPE3() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE3, 0); }
            public LabelnameContext labelname() { return GetRuleContext<LabelnameContext>(0); }
            /// <summary>
            /// With three registers and a label, a complete line has more commas than the
            /// two-register forms. COMMA(i) returns null once i passes the last one.
            /// </summary>
            public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
            public RsContext rs() { return GetRuleContext<RsContext>(0); }
            public ITerminalNode COMMA(int i) { return GetToken(MIPSAssemblyParser.COMMA, i); }

            public BTypeInstruction3LabelContext(InstructionContext context) { CopyFrom(context); }

            public override void EnterRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.EnterBTypeInstruction3Label(this);
                }
            }

            public override void ExitRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.ExitBTypeInstruction3Label(this);
                }
            }

            /// <summary>
            /// A typed visitor gets VisitBTypeInstruction3Label. Any other visitor walks all three
            /// register nodes and the label through VisitChildren.
            /// </summary>
            public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor)
            {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null)
                {
                    return typedVisitor.VisitBTypeInstruction3Label(this);
                }
                return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Branch whose target is a branchoffset node rather than a labelname, with register nodes
        /// rs and rt.
        /// </summary>
        public class BTypeInstructionContext : InstructionContext
        {
            public RtContext rt() { return GetRuleContext<RtContext>(0); }
            /// <summary>
            /// Unlike the label forms, this operand is its own rule node. Anything that needs the
            /// target value has to read it from this child.
            /// </summary>
            public BranchoffsetContext branchoffset() { return GetRuleContext<BranchoffsetContext>(0); }
            public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
            public RsContext rs() { return GetRuleContext<RsContext>(0); }
            public ITerminalNode OPCODE_BTYPE() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE, 0); }
            public ITerminalNode COMMA(int i) { return GetToken(MIPSAssemblyParser.COMMA, i); }

            public BTypeInstructionContext(InstructionContext context) { CopyFrom(context); }

            public override void EnterRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.EnterBTypeInstruction(this);
                }
            }

            public override void ExitRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.ExitBTypeInstruction(this);
                }
            }

            /// <summary>
            /// A typed visitor gets VisitBTypeInstruction. Any other visitor walks rs, rt,
            /// branchoffset and the commas.
            /// </summary>
            public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor)
            {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null)
                {
                    return typedVisitor.VisitBTypeInstruction(this);
                }
                return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// OPCODE_ITYPE instruction with register nodes rs and rt, in which the immediate field is
        /// written as a varname.
        /// </summary>
        public class ITypeInstructionVariableContext : InstructionContext
        {
            /// <summary>
            /// Null when the line has no varname. This is the only non-register operand of this
            /// form.
            /// </summary>
            public VarnameContext varname() { return GetRuleContext<VarnameContext>(0); }
            public RtContext rt() { return GetRuleContext<RtContext>(0); }
            public ITerminalNode OPCODE_ITYPE() { return GetToken(MIPSAssemblyParser.OPCODE_ITYPE, 0); }
            public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
            public RsContext rs() { return GetRuleContext<RsContext>(0); }
            public ITerminalNode COMMA(int i) { return GetToken(MIPSAssemblyParser.COMMA, i); }

            public ITypeInstructionVariableContext(InstructionContext context) { CopyFrom(context); }

            public override void EnterRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.EnterITypeInstructionVariable(this);
                }
            }

            public override void ExitRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.ExitITypeInstructionVariable(this);
                }
            }

            /// <summary>
            /// A typed visitor gets VisitITypeInstructionVariable. Any other visitor walks the
            /// registers, the varname and the tokens.
            /// </summary>
            public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor)
            {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null)
                {
                    return typedVisitor.VisitITypeInstructionVariable(this);
                }
                return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// OPCODE_BTYPE2 branch with the single register node rs and a labelname, separated by one
        /// comma.
        /// </summary>
        public class BTypeInstruction2LabelContext : InstructionContext
        {
            public ITerminalNode OPCODE_BTYPE2() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE2, 0); }
            public LabelnameContext labelname() { return GetRuleContext<LabelnameContext>(0); }
            /// <summary>
            /// Returns the first comma only, since this form exposes no list of commas.
            /// </summary>
            public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
            public RsContext rs() { return GetRuleContext<RsContext>(0); }

            public BTypeInstruction2LabelContext(InstructionContext context) { CopyFrom(context); }

            public override void EnterRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.EnterBTypeInstruction2Label(this);
                }
            }

            public override void ExitRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.ExitBTypeInstruction2Label(this);
                }
            }

            /// <summary>
            /// A typed visitor gets VisitBTypeInstruction2Label. Any other visitor walks the
            /// opcode, rs, the comma and the label.
            /// </summary>
            public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor)
            {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null)
                {
                    return typedVisitor.VisitBTypeInstruction2Label(this);
                }
                return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// OPCODE_LITYPE instruction that pairs the rd register node with a varname, separated by
        /// one comma.
        /// </summary>
        public class LITypeInstructionVariableContext : InstructionContext
        {
            public VarnameContext varname() { return GetRuleContext<VarnameContext>(0); }
            /// <summary>
            /// First RdContext child, or null if the register is missing.
            /// </summary>
            public RdContext rd() { return GetRuleContext<RdContext>(0); }
            public ITerminalNode OPCODE_LITYPE() { return GetToken(MIPSAssemblyParser.OPCODE_LITYPE, 0); }
            public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }

            public LITypeInstructionVariableContext(InstructionContext context) { CopyFrom(context); }

            public override void EnterRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.EnterLITypeInstructionVariable(this);
                }
            }

            public override void ExitRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.ExitLITypeInstructionVariable(this);
                }
            }

            /// <summary>
            /// A typed visitor gets VisitLITypeInstructionVariable. Any other visitor walks rd, the
            /// comma and the varname.
            /// </summary>
            public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor)
            {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null)
                {
                    return typedVisitor.VisitLITypeInstructionVariable(this);
                }
                return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// OPCODE_TLBMOV instruction with an rd register node and a ts operand node, separated by
        /// one comma.
        /// </summary>
        public class TLBMovTypeContext : InstructionContext
        {
            public RdContext rd() { return GetRuleContext<RdContext>(0); }
            public ITerminalNode COMMA() { return GetToken(MIPSAssemblyParser.COMMA, 0); }
            public ITerminalNode OPCODE_TLBMOV() { return GetToken(MIPSAssemblyParser.OPCODE_TLBMOV, 0); }
            /// <summary>
            /// Returns the first TsContext child, or null. This is the only node type in this group
            /// that uses ts.
            /// </summary>
            public TsContext ts() { return GetRuleContext<TsContext>(0); }

            public TLBMovTypeContext(InstructionContext context) { CopyFrom(context); }

            public override void EnterRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.EnterTLBMovType(this);
                }
            }

            public override void ExitRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.ExitTLBMovType(this);
                }
            }

            /// <summary>
            /// A typed visitor gets VisitTLBMovType. Any other visitor walks rd, ts and the two
            /// tokens.
            /// </summary>
            public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor)
            {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null)
                {
                    return typedVisitor.VisitTLBMovType(this);
                }
                return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Vector form on OPCODE_VR with vector register nodes vd, vs and vt, plus an ELEM
        /// terminal.
        /// </summary>
        public class VRTypeInstructionElContext : InstructionContext
        {
            /// <summary>
            /// ELEM is a token, not a rule node, so any element value has to be taken from the
            /// token's text. The result is null when the token is absent.
            /// </summary>
            public ITerminalNode ELEM() { return GetToken(MIPSAssemblyParser.ELEM, 0); }
            public VsContext vs() { return GetRuleContext<VsContext>(0); }
            /// <summary>
            /// All commas in source order. With three registers and an element token, a complete
            /// line has several, and COMMA(i) returns null past the last one.
            /// </summary>
            public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
            public VtContext vt() { return GetRuleContext<VtContext>(0); }
            public ITerminalNode OPCODE_VR() { return GetToken(MIPSAssemblyParser.OPCODE_VR, 0); }
            public ITerminalNode COMMA(int i) { return GetToken(MIPSAssemblyParser.COMMA, i); }
            public VdContext vd() { return GetRuleContext<VdContext>(0); }

            public VRTypeInstructionElContext(InstructionContext context) { CopyFrom(context); }

            public override void EnterRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.EnterVRTypeInstructionEl(this);
                }
            }

            public override void ExitRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.ExitVRTypeInstructionEl(this);
                }
            }

            /// <summary>
            /// A typed visitor gets VisitVRTypeInstructionEl. Any other visitor walks vd, vs, vt,
            /// the ELEM token and the commas.
            /// </summary>
            public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor)
            {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null)
                {
                    return typedVisitor.VisitVRTypeInstructionEl(this);
                }
                return visitor.VisitChildren(this);
            }
        }

        /// <summary>
        /// Bare OPCODE_TLB instruction with no operands. Its only accessor is the opcode token.
        /// </summary>
        public class TLBTypeContext : InstructionContext
        {
            /// <summary>
            /// Returns the first OPCODE_TLB terminal child, or null if there is none.
            /// </summary>
            public ITerminalNode OPCODE_TLB() { return GetToken(MIPSAssemblyParser.OPCODE_TLB, 0); }

            public TLBTypeContext(InstructionContext context) { CopyFrom(context); }

            public override void EnterRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.EnterTLBType(this);
                }
            }

            public override void ExitRule(IParseTreeListener listener)
            {
                IMIPSAssemblyListener typedListener = listener as IMIPSAssemblyListener;
                if (typedListener != null)
                {
                    typedListener.ExitTLBType(this);
                }
            }

            /// <summary>
            /// A typed visitor gets VisitTLBType. Any other visitor only reaches the single opcode
            /// token.
            /// </summary>
            public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor)
            {
                IMIPSAssemblyVisitor<TResult> typedVisitor = visitor as IMIPSAssemblyVisitor<TResult>;
                if (typedVisitor != null)
                {
                    return typedVisitor.VisitTLBType(this);
                }
                return visitor.VisitChildren(this);
            }
        }

        public partial class BTypeInstruction7VariableContext : InstructionContext
        {
            /// <summary>
            /// OPCODE_BTYPE7 form that combines rd, rs, a branchoffset and a varname. As in the
            /// other forms, each accessor returns null when its child is missing.
            /// </summary>
            public VarnameContext varname() { return GetRuleContext<VarnameContext>(0); }
            public RdContext rd() { return GetRuleContext<RdContext>(0); }
            /// <summary>
            /// The target here is a branchoffset node, as in BTypeInstructionContext, not a
            /// labelname.
            /// </summary>
            public BranchoffsetContext branchoffset() { return GetRuleContext<BranchoffsetContext>(0); }
            public ITerminalNode OPCODE_BTYPE7() { return GetToken(MIPSAssemblyParser.OPCODE_BTYPE7, 0); }
            /// <summary>
            /// All commas in source order. COMMA(i) below counts only commas and returns null for
            /// an index past the last one.
            /// </summary>
            public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(MIPSAssemblyParser.COMMA); }
            public RsContext rs() { return GetRuleContext<RsContext>(0); }
            public ITerminalNode COMMA(int i) { return GetToken(MIPSAssemblyParser.COMMA, i); }
        }
    }
}
