/*
 * Checks the immediate operands and variable names of parsed MIPS instructions and tallies
 * problems in static counters instead of printing them. Each visit that takes an immediate works
 * in the same steps. It reads the operand text and classifies its prefix with
 * Assembler.PrefixCheck. It then strips the prefix with Assembler.PrefixReplace, parses the rest
 * as decimal, binary or hex, and compares the value with a field-width limit. Each visit that
 * takes a variable looks the name up in the array shared from MIPSAssemblyListener. A failed check
 * raises ErrorCounter plus one category counter and returns at once, skipping the node's children;
 * a passing check hands the node to the generated base visitor.
 */
using System;
using System.Linq;
using Antlr4.Runtime;
using Antlr4.Runtime.Misc;
using System.Globalization;

namespace BelnoVia
{
    /// <summary>
    /// All state lives in static fields, so every instance and every walk adds to the same totals,
    /// and nothing in this class sets them back to zero.
    /// </summary>
    public class MIPSAssemblyErrorVisitor : MIPSAssemblyBaseVisitor<int>
    {
        /// <summary>
        /// The static initializer copies only the array reference, the first time this class is
        /// used, so the first pass must have filled MIPSAssemblyListener.VariableName by then. If
        /// that field is later given a new array, this one keeps the old array, though writes into
        /// the old array's elements are still seen.
        /// </summary>
        public static string[] VariableName = MIPSAssemblyListener.VariableName; //carry over
        /// <summary>
        /// Within this class every increment here is paired with exactly one increment of
        /// UndefVarErrorCounter, ValueOverRangeErrorCounter or ShiftErrorCounter.
        /// </summary>
        public static int ErrorCounter;
        public static int UndefVarErrorCounter;
        public static int VarOutOfRangeErrorCounter;
        public static int LabelUndefErrorCounter;
        public static int ValueOverRangeErrorCounter;
        public static int ShiftErrorCounter;
        /// <summary>
        /// Overwritten by every immediate visit, so it only ever reflects the operand of the
        /// instruction visited most recently.
        /// </summary>
        public static string Prefix;

        /// <summary>
        /// The three prefix branches are exclusive because Prefix holds one string, so at most one
        /// parse runs. A prefix that is none of '#', '%', '0x' or '$' skips every range check and
        /// falls through to the base visit. The limit 65535 is the largest 16-bit unsigned value:
        /// #65535 passes, while #65536 counts one over-range error.
        /// </summary>
        public override int VisitITypeInstruction(MIPSAssemblyParser.ITypeInstructionContext context)
        {
            var imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);

            // '#' marks decimal. NumberStyles.Number follows the current culture and accepts
            // surrounding spaces, a sign and group separators. Text that is not a number throws
            // FormatException, and a value above 4294967295 or below zero throws OverflowException
            // instead of being counted.
            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.Number);
                if (num > 65535)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    // Returning here stops the walk below this instruction, so once an error is
                    // counted none of its children are visited.
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            // '%' marks binary. Convert.ToUInt32 with base 2 throws FormatException on any digit
            // other than 0 or 1, and OverflowException past 32 bits. For example,
            // %10000000000000000 is 2^16 = 65536 and is counted.
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = Convert.ToUInt32(imm, 2);
                if (num > 65535)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            // '0x' and '$' both mean hexadecimal. NumberStyles.HexNumber accepts no 0x prefix, so
            // the text must already be bare hex digits when parsed. 0xFFFF passes and 0x10000
            // (65536) is counted.
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.HexNumber);
                if (num > 65535)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            // Reached when the operand is in range or carries no recognised prefix; the base
            // visitor then continues into the children.
            return base.VisitITypeInstruction(context);
        }

        /// <summary>
        /// Same prefix handling and 16-bit limit as VisitITypeInstruction: a lui operand of $FFFF
        /// passes and $10000 is counted as over range.
        /// </summary>
        public override int VisitLuiTypeInstruction(MIPSAssemblyParser.LuiTypeInstructionContext context)
        {
            var imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);
            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.Number);
                if (num > 65535)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = Convert.ToUInt32(imm, 2);
                if (num > 65535)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.HexNumber);
                if (num > 65535)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            return base.VisitLuiTypeInstruction(context);
        }

        /// <summary>
        /// Applies the 16-bit limit to this form's immediate, with the same three parse paths and
        /// the same early return on a failed check.
        /// </summary>
        public override int VisitBaseTypeInstruction(MIPSAssemblyParser.BaseTypeInstructionContext context)
        {
            var imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);
            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.Number);
                if (num > 65535)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = Convert.ToUInt32(imm, 2);
                if (num > 65535)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.HexNumber);
                if (num > 65535)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            return base.VisitBaseTypeInstruction(context);
        }

        /// <summary>
        /// Same check again for this form: a value such as #70000 counts one error and skips the
        /// children.
        /// </summary>
        public override int VisitSubiTypeInstruction(MIPSAssemblyParser.SubiTypeInstructionContext context)
        {
            var imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);
            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.Number);
                if (num > 65535)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = Convert.ToUInt32(imm, 2);
                if (num > 65535)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.HexNumber);
                if (num > 65535)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            return base.VisitSubiTypeInstruction(context);
        }

        /// <summary>
        /// This form allows a full 32-bit value, so it parses into ulong, which lets a number above
        /// 4294967295 be compared instead of overflowing a uint. 0xFFFFFFFF passes and 0x100000000
        /// is counted; a decimal or hex value beyond the ulong range still throws
        /// OverflowException.
        /// </summary>
        public override int VisitLITypeInstruction(MIPSAssemblyParser.LITypeInstructionContext context)
        {
            var imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);
            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                ulong num = UInt64.Parse(imm, NumberStyles.Number);
                if (num > 4294967295)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                // Up to 64 binary digits parse here. A 1 followed by 32 zeros is 4294967296 and is
                // counted.
                ulong num = Convert.ToUInt64(imm, 2);
                if (num > 4294967295)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                ulong num = UInt64.Parse(imm, NumberStyles.HexNumber);
                if (num > 4294967295)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            return base.VisitLITypeInstruction(context);
        }

        /// <summary>
        /// Trap immediates share the 16-bit limit and fall under ValueOverRangeErrorCounter, not a
        /// category of their own.
        /// </summary>
        public override int VisitTrapTypeInstruction(MIPSAssemblyParser.TrapTypeInstructionContext context)
        {
            var imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);
            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.Number);
                if (num > 65535)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = Convert.ToUInt32(imm, 2);
                if (num > 65535)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.HexNumber);
                if (num > 65535)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            return base.VisitTrapTypeInstruction(context);
        }

        /// <summary>
        /// Shift amounts are counted under ShiftErrorCounter rather than
        /// ValueOverRangeErrorCounter. The limit is 31, the largest five-bit value: #31 passes, and
        /// #32 or 0x20 is counted.
        /// </summary>
        public override int VisitShiftTypeInstruction(MIPSAssemblyParser.ShiftTypeInstructionContext context)
        {
            var imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);
            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.Number);
                if (num > 31)
                {
                    ErrorCounter++;
                    ShiftErrorCounter++;
                    return ErrorCounter & ShiftErrorCounter;
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = Convert.ToUInt32(imm, 2);
                if (num > 31)
                {
                    ErrorCounter++;
                    ShiftErrorCounter++;
                    return ErrorCounter & ShiftErrorCounter;
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.HexNumber);
                if (num > 31)
                {
                    ErrorCounter++;
                    ShiftErrorCounter++;
                    return ErrorCounter & ShiftErrorCounter;
                }
            }
            return base.VisitShiftTypeInstruction(context);
        }

        /// <summary>
        /// Offsets here are limited to 511, the largest 9-bit unsigned value. 0x1FF passes, and
        /// %1000000000 (512) is counted as over range.
        /// </summary>
        public override int VisitVLoadStoreInstruction(MIPSAssemblyParser.VLoadStoreInstructionContext context)
        {
            var imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);
            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.Number);
                if (num > 511)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = Convert.ToUInt32(imm, 2);
                if (num > 511)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.HexNumber);
                if (num > 511)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            return base.VisitVLoadStoreInstruction(context);
        }

        /// <summary>
        /// The element form of vector load/store shares the 511 limit; #512 counts one over-range
        /// error.
        /// </summary>
        public override int VisitVLoadStoreInstructionEl(MIPSAssemblyParser.VLoadStoreInstructionElContext context)
        {
            var imm = context.imm().GetText();
            Prefix = Assembler.PrefixCheck(imm);
            if (Prefix == "#")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.Number);
                if (num > 511)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            if (Prefix == "%")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = Convert.ToUInt32(imm, 2);
                if (num > 511)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                imm = Assembler.PrefixReplace(imm);
                uint num = UInt32.Parse(imm, NumberStyles.HexNumber);
                if (num > 511)
                {
                    ErrorCounter++;
                    ValueOverRangeErrorCounter++;
                    return ErrorCounter & ValueOverRangeErrorCounter;
                }
            }
            return base.VisitVLoadStoreInstructionEl(context);
        }


        /// <summary>
        /// Forms with a variable operand carry a name instead of a number, so they are checked only
        /// for existence, never for range. Enumerable.Contains uses ordinal, case-sensitive string
        /// equality, so "Foo" and "foo" are different names. An empty VariableName array makes
        /// every name undefined.
        /// </summary>
        public override int VisitLuiTypeInstructionVariable(MIPSAssemblyParser.LuiTypeInstructionVariableContext context)
        {
            var VarName = context.varname().GetText();

            if (!VariableName.Contains(VarName))
            {
                ErrorCounter++;
                UndefVarErrorCounter++;
                // Returning here skips the base visit, so each instruction adds at most one
                // undefined-name error.
                return ErrorCounter & UndefVarErrorCounter;
            }
            return base.VisitLuiTypeInstructionVariable(context);
        }

        /// <summary>
        /// Same existence check as the lui variable form, applied to the I-type variable operand.
        /// </summary>
        public override int VisitITypeInstructionVariable(MIPSAssemblyParser.ITypeInstructionVariableContext context)
        {
            var VarName = context.varname().GetText();

            if (!VariableName.Contains(VarName))
            {
                ErrorCounter++;
                UndefVarErrorCounter++;
                return ErrorCounter & UndefVarErrorCounter;
            }
            return base.VisitITypeInstructionVariable(context);
        }

        /// <summary>
        /// Same lookup for the base form; a name missing from the shared array counts one error.
        /// </summary>
        public override int VisitBaseTypeInstructionVariable(MIPSAssemblyParser.BaseTypeInstructionVariableContext context)
        {
            var VarName = context.varname().GetText();

            if (!VariableName.Contains(VarName))
            {
                ErrorCounter++;
                UndefVarErrorCounter++;
                return ErrorCounter & UndefVarErrorCounter;
            }
            return base.VisitBaseTypeInstructionVariable(context);
        }

        /// <summary>
        /// Same lookup for the subi form; a defined name passes on to the base visit.
        /// </summary>
        public override int VisitSubiTypeInstructionVariable(MIPSAssemblyParser.SubiTypeInstructionVariableContext context)
        {
            var VarName = context.varname().GetText();

            if (!VariableName.Contains(VarName))
            {
                ErrorCounter++;
                UndefVarErrorCounter++;
                return ErrorCounter & UndefVarErrorCounter;
            }
            return base.VisitSubiTypeInstructionVariable(context);
        }

        /// <summary>
        /// The LI variable form is only looked up; no 32-bit range applies to a name.
        /// </summary>
        public override int VisitLITypeInstructionVariable(MIPSAssemblyParser.LITypeInstructionVariableContext context)
        {
            var VarName = context.varname().GetText();

            if (!VariableName.Contains(VarName))
            {
                ErrorCounter++;
                UndefVarErrorCounter++;
                return ErrorCounter & UndefVarErrorCounter;
            }
            return base.VisitLITypeInstructionVariable(context);
        }

        /// <summary>
        /// The vector load/store variable form is checked by name only, so the 511 offset limit
        /// does not apply to it.
        /// </summary>
        public override int VisitVLoadStoreInstructionVariable(MIPSAssemblyParser.VLoadStoreInstructionVariableContext context)
        {
            var VarName = context.varname().GetText();

            if (!VariableName.Contains(VarName))
            {
                ErrorCounter++;
                UndefVarErrorCounter++;
                return ErrorCounter & UndefVarErrorCounter;
            }
            return base.VisitVLoadStoreInstructionVariable(context);
        }
        /// <summary>
        /// The element variant follows the same steps: count an undefined name and stop, otherwise
        /// continue into the children.
        /// </summary>
        public override int VisitVLoadStoreInstructionElVariable(MIPSAssemblyParser.VLoadStoreInstructionElVariableContext context)
        {
            var VarName = context.varname().GetText();

            if (!VariableName.Contains(VarName))
            {
                ErrorCounter++;
                UndefVarErrorCounter++;
                return ErrorCounter & UndefVarErrorCounter;
            }
            return base.VisitVLoadStoreInstructionElVariable(context);
        }
    }
}
