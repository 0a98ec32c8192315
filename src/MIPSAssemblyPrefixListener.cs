/*
 * Stores what Assembler.PrefixCheck reports for the numeric operand text of each instruction that
 * carries one, such as an immediate, branch offset, jump or .org target, or constant value, in the
 * static Prefix. Every handler overwrites the same field. During a walk Prefix reflects the node
 * just handled, and afterwards only the last matching node's result remains. The field is distinct
 * from MIPSAssemblyListener.Prefix, though both are fed by the same call.
 */
namespace BelnoVia
{
    public class MIPSAssemblyPrefixListener : MIPSAssemblyBaseListener
    {
        /// <summary>
        /// Static, so it is shared by all instances and keeps its last value between walks. It
        /// stays null until the first matching node.
        /// </summary>
        public static string Prefix;

        public override void EnterITypeInstruction(MIPSAssemblyParser.ITypeInstructionContext context)
        {
            string imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);

            base.EnterITypeInstruction(context);
        }

        public override void EnterLuiTypeInstruction(MIPSAssemblyParser.LuiTypeInstructionContext context)
        {
            string imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);

            base.EnterLuiTypeInstruction(context);
        }

        public override void EnterBaseTypeInstruction(MIPSAssemblyParser.BaseTypeInstructionContext context)
        {
            string imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);

            base.EnterBaseTypeInstruction(context);
        }

        public override void EnterBTypeInstruction(MIPSAssemblyParser.BTypeInstructionContext context)
        {
            // Branches pass their branch offset text rather than an immediate, and the numbered
            // variants below do the same.
            string branchoffset = context.branchoffset().GetText();
            Prefix = Assembler.PrefixCheck(branchoffset);

            base.EnterBTypeInstruction(context);
        }

        public override void EnterBTypeInstruction2(MIPSAssemblyParser.BTypeInstruction2Context context)
        {
            string branchoffset = context.branchoffset().GetText();
            Prefix = Assembler.PrefixCheck(branchoffset);

            base.EnterBTypeInstruction2(context);
        }

        public override void EnterBTypeInstruction3(MIPSAssemblyParser.BTypeInstruction3Context context)
        {
            string branchoffset = context.branchoffset().GetText();
            Prefix = Assembler.PrefixCheck(branchoffset);

            base.EnterBTypeInstruction3(context);
        }

        public override void EnterBTypeInstruction4(MIPSAssemblyParser.BTypeInstruction4Context context)
        {
            string branchoffset = context.branchoffset().GetText();
            Prefix = Assembler.PrefixCheck(branchoffset);

            base.EnterBTypeInstruction4(context);
        }

        public override void EnterBTypeInstruction5(MIPSAssemblyParser.BTypeInstruction5Context context)
        {
            string branchoffset = context.branchoffset().GetText();
            Prefix = Assembler.PrefixCheck(branchoffset);

            base.EnterBTypeInstruction5(context);
        }

        public override void EnterJTypeInstruction(MIPSAssemblyParser.JTypeInstructionContext context)
        {
            // Jumps check their target text, and .org further down reads the same target rule.
            string target = context.target().GetText();
            Prefix = Assembler.PrefixCheck(target);

            base.EnterJTypeInstruction(context);
        }

        public override void EnterFBTypeInstruction(MIPSAssemblyParser.FBTypeInstructionContext context)
        {
            string branchoffset = context.branchoffset().GetText();
            Prefix = Assembler.PrefixCheck(branchoffset);

            base.EnterFBTypeInstruction(context);
        }

        public override void EnterLITypeInstruction(MIPSAssemblyParser.LITypeInstructionContext context)
        {
            string imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);

            base.EnterLITypeInstruction(context);
        }

        public override void EnterShiftTypeInstruction(MIPSAssemblyParser.ShiftTypeInstructionContext context)
        {
            // Shift amounts go through the same check as other immediates.
            string imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);

            base.EnterShiftTypeInstruction(context);
        }

        public override void EnterSubiTypeInstruction(MIPSAssemblyParser.SubiTypeInstructionContext context)
        {
            string imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);

            base.EnterSubiTypeInstruction(context);
        }

        public override void EnterORGTypeInstruction(MIPSAssemblyParser.ORGTypeInstructionContext context)
        {
            string target = context.target().GetText();
            Prefix = Assembler.PrefixCheck(target);

            base.EnterORGTypeInstruction(context);
        }

        public override void ExitTrapTypeInstruction(MIPSAssemblyParser.TrapTypeInstructionContext context)
        {
            // This handler runs on exit instead of entry, after the trap node's children are
            // walked. The text checked is the same either way, but Prefix is set later in the walk
            // order.
            string imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);

            base.ExitTrapTypeInstruction(context);
        }

        public override void EnterVariableDefinition(MIPSAssemblyParser.VariableDefinitionContext context)
        {
            // Constant definitions are checked with the same imm rule as the instructions above.
            string imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);

            base.EnterVariableDefinition(context);
        }
    }
}
