/*
 * Makes a second walk over the parse tree that reports each problem through Debugger instead of
 * counting it. Every checked visit first stores the instruction's start token, line and full
 * source text in static fields. It then repeats the counting visitor's prefix parse and range
 * test, or looks a variable or label up in the first pass's tables, and calls the matching
 * Debugger report when a check fails. Unlike the counting visitor it never returns early: after a
 * report the base visitor still walks the node's children. Label names are read from
 * MIPSAssemblyListener.LabelName at each visit, while variable names come from an array reference
 * captured once.
 */
using System;
using System.Linq;
using Antlr4.Runtime;
using Antlr4.Runtime.Misc;
using System.Globalization;

namespace BelnoVia
{
    /// <summary>
    /// It is built on the visitor base with string as the result type, but nothing here builds a
    /// string; each override returns whatever its base visit returns.
    /// </summary>
    public class MIPSAssemblyFinalListener : MIPSAssemblyBaseVisitor<string>
    {
        /// <summary>
        /// Captures the array reference when this class is first used, so the first pass must have
        /// filled it by then; a later new array assigned in MIPSAssemblyListener is not seen.
        /// </summary>
        public static string[] VariableName = MIPSAssemblyListener.VariableName;

        /// <summary>
        /// WholeCode, Token and currentline are rewritten at the start of each checked visit,
        /// before any report. While a Debugger call runs they describe the instruction being
        /// checked; after the walk they hold the last node visited.
        /// </summary>
        public static string WholeCode;
        public static IToken Token;
        public static int currentline;
        public static string HijackedOffset;
        /// <summary>
        /// Shared and overwritten by every immediate visit, like the counting visitor's Prefix.
        /// </summary>
        public static string Prefix;


        /// <summary>
        /// Position and source text are stored before any parsing, so they are already set for this
        /// instruction if UInt32.Parse or Convert throws on a malformed operand.
        /// </summary>
        public override string VisitITypeInstruction(MIPSAssemblyParser.ITypeInstructionContext context)
        {
            var imm = context.imm().GetText();
            var TextCodeCheck = context.GetText(); //cache incase of error
            Prefix = Assembler.PrefixCheck(imm);

            Token = context.Start;
            currentline = Token.Line;
            WholeCode = TextCodeCheck;

            // The branches mirror the counting visitor: decimal through culture-aware
            // NumberStyles.Number, binary through base-2 Convert, and hex on the text left by
            // PrefixReplace. A failed check only reports.
            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.Number);
                if (num > 65535)
                {
                    // Receives the parsed value, so #70000 reports 70000.
                    Debugger.OverflowError(num);
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = Convert.ToUInt32(imm, 2);
                if (num > 65535)
                {
                    Debugger.OverflowError(num);
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.HexNumber);
                if (num > 65535)
                {
                    Debugger.OverflowError(num);
                }
            }
            // Nothing in this method returns after a report, so an instruction with a bad operand
            // still has its children visited.
            return base.VisitITypeInstruction(context);
        }

        /// <summary>
        /// Same 16-bit check as VisitITypeInstruction; 0x10000 is passed to OverflowError as 65536.
        /// </summary>
        public override string VisitLuiTypeInstruction(MIPSAssemblyParser.LuiTypeInstructionContext context)
        {
            var imm = context.imm().GetText();
            var TextCodeCheck = context.GetText(); //cache incase of error
            Prefix = Assembler.PrefixCheck(imm);

            Token = context.Start;
            currentline = Token.Line;
            WholeCode = TextCodeCheck;

            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.Number);
                if (num > 65535)
                {
                    Debugger.OverflowError(num);
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = Convert.ToUInt32(imm, 2);
                if (num > 65535)
                {
                    Debugger.OverflowError(num);
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.HexNumber);
                if (num > 65535)
                {
                    Debugger.OverflowError(num);
                }
            }
            return base.VisitLuiTypeInstruction(context);
        }

        /// <summary>
        /// Base form with the 16-bit limit; $FFFF passes without a report.
        /// </summary>
        public override string VisitBaseTypeInstruction(MIPSAssemblyParser.BaseTypeInstructionContext context)
        {
            var imm = context.imm().GetText();
            var TextCodeCheck = context.GetText(); //cache incase of error
            Prefix = Assembler.PrefixCheck(imm);

            Token = context.Start;
            currentline = Token.Line;
            WholeCode = TextCodeCheck;

            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.Number);
                if (num > 65535)
                {
                    Debugger.OverflowError(num);
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = Convert.ToUInt32(imm, 2);
                if (num > 65535)
                {
                    Debugger.OverflowError(num);
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.HexNumber);
                if (num > 65535)
                {
                    Debugger.OverflowError(num);
                }
            }
            return base.VisitBaseTypeInstruction(context);
        }

        /// <summary>
        /// Subi form with the same 16-bit test and the same reporting call.
        /// </summary>
        public override string VisitSubiTypeInstruction(MIPSAssemblyParser.SubiTypeInstructionContext context)
        {
            var imm = context.imm().GetText();
            var TextCodeCheck = context.GetText(); //cache incase of error
            Prefix = Assembler.PrefixCheck(imm);

            Token = context.Start;
            currentline = Token.Line;
            WholeCode = TextCodeCheck;

            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.Number);
                if (num > 65535)
                {
                    Debugger.OverflowError(num);
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = Convert.ToUInt32(imm, 2);
                if (num > 65535)
                {
                    Debugger.OverflowError(num);
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.HexNumber);
                if (num > 65535)
                {
                    Debugger.OverflowError(num);
                }
            }
            return base.VisitSubiTypeInstruction(context);
        }

        /// <summary>
        /// Parses to ulong so that 32-bit operands up to 4294967295 pass. OverflowError receives
        /// the ulong value, so 0x100000000 reports 4294967296.
        /// </summary>
        public override string VisitLITypeInstruction(MIPSAssemblyParser.LITypeInstructionContext context)
        {
            var imm = context.imm().GetText();
            var TextCodeCheck = context.GetText(); //cache incase of error
            Prefix = Assembler.PrefixCheck(imm);

            Token = context.Start;
            currentline = Token.Line;
            WholeCode = TextCodeCheck;

            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                ulong num = UInt64.Parse(imm, NumberStyles.Number);
                if (num > 4294967295)
                {
                    Debugger.OverflowError(num);
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                ulong num = Convert.ToUInt64(imm, 2);
                if (num > 4294967295)
                {
                    Debugger.OverflowError(num);
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                ulong num = UInt64.Parse(imm, NumberStyles.HexNumber);
                if (num > 4294967295)
                {
                    Debugger.OverflowError(num);
                }
            }
            return base.VisitLITypeInstruction(context);
        }

        /// <summary>
        /// Trap immediates share the 16-bit limit and the general OverflowError report.
        /// </summary>
        public override string VisitTrapTypeInstruction(MIPSAssemblyParser.TrapTypeInstructionContext context)
        {
            var imm = context.imm().GetText();
            var TextCodeCheck = context.GetText(); //cache incase of error
            Prefix = Assembler.PrefixCheck(imm);

            Token = context.Start;
            currentline = Token.Line;
            WholeCode = TextCodeCheck;

            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.Number);
                if (num > 65535)
                {
                    Debugger.OverflowError(num);
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = Convert.ToUInt32(imm, 2);
                if (num > 65535)
                {
                    Debugger.OverflowError(num);
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.HexNumber);
                if (num > 65535)
                {
                    Debugger.OverflowError(num);
                }
            }
            return base.VisitTrapTypeInstruction(context);
        }

        //Shift Errors
        public override string VisitShiftTypeInstruction(MIPSAssemblyParser.ShiftTypeInstructionContext context)
        {
            // Shift amounts above 31 go to ShiftOverflowError instead of OverflowError: #32
            // reports 32, and #31 passes.
            var imm = context.imm().GetText();
            var TextCodeCheck = context.GetText(); //cache incase of error
            Prefix = Assembler.PrefixCheck(imm);

            Token = context.Start;
            currentline = Token.Line;
            WholeCode = TextCodeCheck;

            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.Number);
                {
                    if (num > 31)
                    {
                        Debugger.ShiftOverflowError(num);
                    }
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = Convert.ToUInt32(imm, 2);
                if (num > 31)
                {
                    Debugger.ShiftOverflowError(num);
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.HexNumber);
                if (num > 31)
                {
                    Debugger.ShiftOverflowError(num);
                }
            }
            return base.VisitShiftTypeInstruction(context);
        }

        /// <summary>
        /// Vector load/store offsets above 511 (9 bits) are reported. For example, 512 or 0x200
        /// triggers PrintVectorOffsetError.
        /// </summary>
        public override string VisitVLoadStoreInstruction(MIPSAssemblyParser.VLoadStoreInstructionContext context)
        {
            var imm = context.imm().GetText();
            var TextCodeCheck = context.GetText(); //cache incase of error
            Prefix = Assembler.PrefixCheck(imm);

            Token = context.Start;
            currentline = Token.Line;
            WholeCode = TextCodeCheck;

            // Only the limit and the report differ from the 16-bit forms; the three parse paths
            // are the same.
            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.Number);
                if (num > 511)
                {
                    Debugger.PrintVectorOffsetError(num);
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = Convert.ToUInt32(imm, 2);
                if (num > 511)
                {
                    Debugger.PrintVectorOffsetError(num);
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.HexNumber);
                if (num > 511)
                {
                    Debugger.PrintVectorOffsetError(num);
                }
            }
            return base.VisitVLoadStoreInstruction(context);
        }

        /// <summary>
        /// The element form of vector load/store shares the 511 limit and reports through
        /// PrintVectorOffsetError, so %1000000000 reports 512.
        /// </summary>
        public override string VisitVLoadStoreInstructionEl(MIPSAssemblyParser.VLoadStoreInstructionElContext context)
        {
            var imm = context.imm().GetText();
            var TextCodeCheck = context.GetText(); //cache incase of error
            Prefix = Assembler.PrefixCheck(imm);

            Token = context.Start;
            currentline = Token.Line;
            WholeCode = TextCodeCheck;

            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.Number);
                if (num > 511)
                {
                    Debugger.PrintVectorOffsetError(num);
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = Convert.ToUInt32(imm, 2);
                if (num > 511)
                {
                    Debugger.PrintVectorOffsetError(num);
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.HexNumber);
                if (num > 511)
                {
                    Debugger.PrintVectorOffsetError(num);
                }
            }
            return base.VisitVLoadStoreInstructionEl(context);
        }



        //Variable Stuff

        public override string VisitLuiTypeInstructionVariable(MIPSAssemblyParser.LuiTypeInstructionVariableContext context)
        {
            // Position and text are set even when the name exists, so the static fields follow the
            // walk node by node.
            var VarName = context.varname().GetText();
            var TextCodeCheck = context.GetText(); //cache incase of error

            Token = context.Start;
            currentline = Token.Line;
            WholeCode = TextCodeCheck;

            // Lookup is ordinal and case-sensitive. PrintVariableError receives the whole name
            // array together with the missing name.
            if (!VariableName.Contains(VarName))
            {
                Debugger.PrintVariableError(VariableName, VarName);
            }
            // After a report the walk continues into the children, so later nodes are still
            // checked.
            return base.VisitLuiTypeInstructionVariable(context);
        }

        public override string VisitITypeInstructionVariable(MIPSAssemblyParser.ITypeInstructionVariableContext context)
        {
            // Same steps as the lui variable form, for the I-type variable operand.
            var VarName = context.varname().GetText();
            var TextCodeCheck = context.GetText(); //cache incase of error

            Token = context.Start;
            currentline = Token.Line;
            WholeCode = TextCodeCheck;

            if (!VariableName.Contains(VarName))
            {
                Debugger.PrintVariableError(VariableName, VarName);
            }
            return base.VisitITypeInstructionVariable(context);
        }

        public override string VisitBaseTypeInstructionVariable(MIPSAssemblyParser.BaseTypeInstructionVariableContext context)
        {
            // Same existence check for the base form; a missing name is reported with this
            // instruction's line.
            var VarName = context.varname().GetText();
            var TextCodeCheck = context.GetText(); //cache incase of error

            Token = context.Start;
            currentline = Token.Line;
            WholeCode = TextCodeCheck;

            if (!VariableName.Contains(VarName))
            {
                Debugger.PrintVariableError(VariableName, VarName);
            }
            return base.VisitBaseTypeInstructionVariable(context);
        }

        public override string VisitSubiTypeInstructionVariable(MIPSAssemblyParser.SubiTypeInstructionVariableContext context)
        {
            // Same existence check for the subi variable form.
            var VarName = context.varname().GetText();
            var TextCodeCheck = context.GetText(); //cache incase of error

            Token = context.Start;
            currentline = Token.Line;
            WholeCode = TextCodeCheck;

            if (!VariableName.Contains(VarName))
            {
                Debugger.PrintVariableError(VariableName, VarName);
            }
            return base.VisitSubiTypeInstructionVariable(context);
        }

        public override string VisitLITypeInstructionVariable(MIPSAssemblyParser.LITypeInstructionVariableContext context)
        {
            // The LI variable form is checked by name only; no 32-bit range applies.
            var VarName = context.varname().GetText();
            var TextCodeCheck = context.GetText(); //cache incase of error

            Token = context.Start;
            currentline = Token.Line;
            WholeCode = TextCodeCheck;

            if (!VariableName.Contains(VarName))
            {
                Debugger.PrintVariableError(VariableName, VarName);
            }
            return base.VisitLITypeInstructionVariable(context);
        }

        public override string VisitVLoadStoreInstructionVariable(MIPSAssemblyParser.VLoadStoreInstructionVariableContext context)
        {
            // The vector load/store variable form is checked by name only, so the 511 offset limit
            // does not apply.
            var VarName = context.varname().GetText();
            var TextCodeCheck = context.GetText(); //cache incase of error

            Token = context.Start;
            currentline = Token.Line;
            WholeCode = TextCodeCheck;

            if (!VariableName.Contains(VarName))
            {
                Debugger.PrintVariableError(VariableName, VarName);
            }
            return base.VisitVLoadStoreInstructionVariable(context);
        }

        public override string VisitVLoadStoreInstructionElVariable(MIPSAssemblyParser.VLoadStoreInstructionElVariableContext context)
        {
            // Element variant of the same check: store position and text, report a missing name,
            // then continue.
            var VarName = context.varname().GetText();
            var TextCodeCheck = context.GetText(); //cache incase of error

            Token = context.Start;
            currentline = Token.Line;
            WholeCode = TextCodeCheck;

            if (!VariableName.Contains(VarName))
            {
                Debugger.PrintVariableError(VariableName, VarName);
            }
            return base.VisitVLoadStoreInstructionElVariable(context);
        }
    

        /// <summary>
        /// Same undefined-name report for jumps and compare-and-branch pseudo-instructions that
        /// take a variable.
        /// </summary>
        private static void CheckVariable(ParserRuleContext context, string VarName)
        {
            // Performs the same steps as the inline variable visits above, with the name supplied
            // by the caller. The saved text covers the full context, not just the name.
            Token = context.Start;
            currentline = Token.Line;
            WholeCode = context.GetText();

            if (!VariableName.Contains(VarName))
            {
                Debugger.PrintVariableError(VariableName, VarName);
            }
        }

        public override string VisitJTypeInstructionVariable(MIPSAssemblyParser.JTypeInstructionVariableContext context)
        {
            // The jump's variable is looked up before its children are visited.
            CheckVariable(context, context.varname().GetText());
            return base.VisitJTypeInstructionVariable(context);
        }

        public override string VisitBTypeInstruction6Variable(MIPSAssemblyParser.BTypeInstruction6VariableContext context)
        {
            // The B-type variable forms each pass their own varname text to the shared check.
            CheckVariable(context, context.varname().GetText());
            return base.VisitBTypeInstruction6Variable(context);
        }

        public override string VisitBTypeInstruction6LabelVariable(MIPSAssemblyParser.BTypeInstruction6LabelVariableContext context)
        {
            // The label-plus-variable form checks only the variable here; its label is checked
            // separately if the walk reaches a Labeltext node.
            CheckVariable(context, context.varname().GetText());
            return base.VisitBTypeInstruction6LabelVariable(context);
        }

        public override string VisitBTypeInstruction7Variable(MIPSAssemblyParser.BTypeInstruction7VariableContext context)
        {
            // Same shared check for this B-type variable form.
            CheckVariable(context, context.varname().GetText());
            return base.VisitBTypeInstruction7Variable(context);
        }

        public override string VisitBTypeInstruction7LabelVariable(MIPSAssemblyParser.BTypeInstruction7LabelVariableContext context)
        {
            // Same shared check for this label-plus-variable form.
            CheckVariable(context, context.varname().GetText());
            return base.VisitBTypeInstruction7LabelVariable(context);
        }

        /// <summary>
        /// A branch or jump to a label that the first pass did not find is reported with the line
        /// of the instruction that names it.
        /// </summary>
        public override string VisitLabeltext(MIPSAssemblyParser.LabeltextContext context)
        {
            Token = context.Start;
            currentline = Token.Line;
            // Saves the parent rule's text, so the stored source is the whole enclosing
            // instruction rather than just the label name.
            WholeCode = context.Parent.GetText();

            // LabelName is read directly from MIPSAssemblyListener on each visit rather than
            // captured like VariableName, so a newly assigned array is seen. The comparison is
            // ordinal and case-sensitive.
            if (!MIPSAssemblyListener.LabelName.Contains(context.GetText()))
            {
                Debugger.PrintLabelError(context.GetText());
            }
            return base.VisitLabeltext(context);
        }
    }
}
