using System;
using System.Collections;

namespace BelnoVia
{
    partial class MIPSAssemblyVisitor : MIPSAssemblyBaseVisitor<long>
    {
        /// <summary>
        /// Encodes a load-immediate pseudo-instruction whose shape depends on the value. Up to
        /// 0xFFFF it becomes one word with the opcode from PseudoInstrLI. Above that it becomes two
        /// words with opcodes from PseudoInstrLIArg1 and PseudoInstrLIArg2: bytes 0 and 1 of the
        /// converted value follow the first word's fields, and bytes 2 and 3 follow the second's. A
        /// prefix other than "#", "%", "0x" or "$" writes nothing.
        /// </summary>
        public override long VisitLITypeInstruction(MIPSAssemblyParser.LITypeInstructionContext context)
        {

            string LiOpCode = context.OPCODE_LITYPE().GetText();
            // The register operand comes from the grammar's rd rule but fills the rt field of
            // every word emitted below.
            string Rt = context.rd().GetText();
            // The immediate text keeps its prefix, for example "#20" or "0x14", because
            // PrefixCheck needs it to choose the branch.
            string Imm = context.imm().GetText();
            // i is only passed as the first argument of Assembler.ToByte and stays 0 for the whole
            // visit.
            int i = 0;
            // Opcode and register text are uppercased before they reach the Instruction lookups;
            // the immediate text keeps its case.
            LiOpCode = LiOpCode.ToUpper();
            Rt = Rt.ToUpper();
            
            // Once an error has been recorded, this visit writes no bytes for the instruction and
            // only hands the node to the base visitor.
            if(Debugger.IsErrorAvailable == true)
            {
                return base.VisitLITypeInstruction(context);
            }

            // Prefix is a shared field that every later branch in this visit tests; nothing inside
            // the branches changes it, so at most one of the equality tests matches.
            Prefix = Assembler.PrefixCheck(Imm);
            // For this size test the text is read by its prefix. For example, "#20" is 0x14.
            ulong ImmNumber = Assembler.ToNumber(Imm);

            

            // Values that do not fit in 16 bits take the two-word path. Example: "#70000" is
            // 70000, above 65535, so it is split, while "#65535" stays on the single-word path.
            if (ImmNumber > 0xFFFF)
            {
                // These sizes are only starting values; each assignment from Assembler.Append
                // below replaces the array. The first half-word is opcode (6) + zero (5) + rt (5)
                // = 16 bits.
                BitArray part1 = new BitArray(11);
                BitArray part2 = new BitArray(16);
                BitArray zero5 = new BitArray(5);
                zero5.SetAll(false);
                BitArray opcode = new BitArray(6);
                BitArray rt = new BitArray(5);
                // PseudoInstrLIArg1 supplies the opcode of the first word of the pair.
                Instruction.PseudoInstrLIArg1(opcode, LiOpCode);
                Instruction.CheckReg(rt, Rt);
                if(Prefix ==  "#")
                {
                    Imm = Assembler.PrefixReplace(Imm);
                    // The three length checks pad short text with leading zeros to four
                    // characters: "7" becomes "0007" and "42" becomes "0042". Each check sees the
                    // already padded text, so at most one of them fires, and text of four or more
                    // characters is left as it is.
                    if (Imm.Length == 1)
                    {
                        Imm = Imm.Insert(Imm.Length - 1, "000");
                    }
                    if (Imm.Length == 2)
                    {
                        Imm = Imm.Insert(Imm.Length - 2, "00");
                    }
                    if (Imm.Length == 3)
                    {
                        Imm = Imm.Insert(Imm.Length - 3, "0");
                    }
                    // DecimalToHex turns the decimal digits into the hex text that ToByte splits
                    // into bytes.
                    Imm = Assembler.DecimalToHex(Imm);
                    // Opcode, zero register and rt make the first 16 bits. The zero5 field sits
                    // where the second word puts rt.
                    part1 = Assembler.Append(opcode, zero5);
                    part2 = Assembler.Append(part1, rt);
                    // Only the two bytes holding these 16 bits are written. The next two writes
                    // add bytes 0 and 1 of ToByte(i, Imm), which completes the first 32-bit word.
                    prg.fs.Write(Assembler.ToByteArray(part2), 0,2);
                    prg.fs.Write(Assembler.ToByte(i, Imm), 0, 1);
                    prg.fs.Write(Assembler.ToByte(i, Imm), 1, 1);


                    // The arrays are cleared so the second word's fields start from zero before
                    // PseudoInstrLIArg2 and CheckReg refill opcode and rt.
                    opcode.SetAll(false);
                    rt.SetAll(false);
                    part1.SetAll(false);
                    part2.SetAll(false);


                    Instruction.PseudoInstrLIArg2(opcode, LiOpCode);
                    Instruction.CheckReg(rt, Rt);
                    // The second word puts rt into both five-bit register fields, where the first
                    // word had the zero field and rt.
                    part1 = Assembler.Append(opcode, rt);
                    part2 = Assembler.Append(part1, rt);
                    prg.fs.Write(Assembler.ToByteArray(part2), 0, 2);
                    // Bytes 2 and 3 of the converted value finish the second word, so across the
                    // pair all four bytes of ToByte(i, Imm) are written in order 0, 1, 2, 3.
                    prg.fs.Write(Assembler.ToByte(i, Imm), 2, 1);
                    prg.fs.Write(Assembler.ToByte(i, Imm), 3, 1);
                    // The visit ends once the pair is written.
                    return base.VisitLITypeInstruction(context);
                }

                // Binary text is padded the same way and converted with BinaryToHex; the emitted
                // pair has the same layout as in the decimal branch.
                if (Prefix == "%")
                {
                    Imm = Assembler.PrefixReplace(Imm);
                    if (Imm.Length == 1)
                    {
                        Imm = Imm.Insert(Imm.Length - 1, "000");
                    }
                    if (Imm.Length == 2)
                    {
                        Imm = Imm.Insert(Imm.Length - 2, "00");
                    }
                    if (Imm.Length == 3)
                    {
                        Imm = Imm.Insert(Imm.Length - 3, "0");
                    }
                    Imm = Assembler.BinaryToHex(Imm);
                    part1 = Assembler.Append(opcode, zero5);
                    part2 = Assembler.Append(part1, rt);
                    prg.fs.Write(Assembler.ToByteArray(part2), 0, 2);
                    prg.fs.Write(Assembler.ToByte(i, Imm), 0, 1);
                    prg.fs.Write(Assembler.ToByte(i, Imm), 1, 1);
                    opcode.SetAll(false);
                    rt.SetAll(false);
                    part1.SetAll(false);
                    part2.SetAll(false);


                    Instruction.PseudoInstrLIArg2(opcode, LiOpCode);
                    Instruction.CheckReg(rt, Rt);
                    part1 = Assembler.Append(opcode, rt);
                    part2 = Assembler.Append(part1, rt);
                    prg.fs.Write(Assembler.ToByteArray(part2), 0, 2);
                    prg.fs.Write(Assembler.ToByte(i, Imm), 2, 1);
                    prg.fs.Write(Assembler.ToByte(i, Imm), 3, 1);
                    return base.VisitLITypeInstruction(context);
                }
                // After the prefix is removed, hex text needs no conversion and goes straight to
                // ToByte.
                if (Prefix == "0x" || Prefix=="$")
                {
                    Imm = Assembler.PrefixReplace(Imm);
                    if (Imm.Length == 1)
                    {
                        Imm = Imm.Insert(Imm.Length - 1, "000");
                    }
                    if (Imm.Length == 2)
                    {
                        Imm = Imm.Insert(Imm.Length - 2, "00");
                    }
                    if (Imm.Length == 3)
                    {
                        Imm = Imm.Insert(Imm.Length - 3, "0");
                    }
                    part1 = Assembler.Append(opcode, zero5);
                    part2 = Assembler.Append(part1, rt);
                    prg.fs.Write(Assembler.ToByteArray(part2), 0, 2);
                    prg.fs.Write(Assembler.ToByte(i, Imm), 0, 1);
                    prg.fs.Write(Assembler.ToByte(i, Imm), 1, 1);
                    opcode.SetAll(false);
                    rt.SetAll(false);
                    part1.SetAll(false);
                    part2.SetAll(false);
                    Instruction.PseudoInstrLIArg2(opcode, LiOpCode);
                    Instruction.CheckReg(rt, Rt);
                    part1 = Assembler.Append(opcode, rt);
                    part2 = Assembler.Append(part1, rt);
                    prg.fs.Write(Assembler.ToByteArray(part2), 0, 2);
                    prg.fs.Write(Assembler.ToByte(i, Imm), 2, 1);
                    prg.fs.Write(Assembler.ToByte(i, Imm), 3, 1);
                    // This branch does not return, so control passes the single-word test, which
                    // is false for this value, and reaches the final return.
                    opcode.SetAll(false);
                    rt.SetAll(false);
                    part1.SetAll(false);
                    part2.SetAll(false);
                }
                
            }
            // Single-word path: 6-bit opcode, zero, Rt, then 16 immediate bits, for 32 bits in
            // total.
            if (ImmNumber <= 0xFFFF)
            {
                // The single word is 6 + 5 + 5 + 16 = 32 bits: opcode, zero, rt, immediate.
                BitArray part1 = new BitArray(11);
                BitArray part2 = new BitArray(16);
                BitArray word = new BitArray(32);
                BitArray zero5 = new BitArray(5);
                zero5.SetAll(false);
                BitArray opcode = new BitArray(6);
                BitArray rt = new BitArray(5);
                // PseudoInstrLI is a separate lookup from the two used for the pair.
                Instruction.PseudoInstrLI(opcode, LiOpCode);
                Instruction.CheckReg(rt, Rt);
                if (Prefix == "#")
                {
                    Imm = Assembler.PrefixReplace(Imm);
                    if (Imm.Length == 1)
                    {
                        Imm = Imm.Insert(Imm.Length - 1, "000");
                    }
                    if (Imm.Length == 2)
                    {
                        Imm = Imm.Insert(Imm.Length - 2, "00");
                    }
                    if (Imm.Length == 3)
                    {
                        Imm = Imm.Insert(Imm.Length - 3, "0");
                    }
                    // Padded decimal text is converted to hex text before it becomes the 16
                    // immediate bits.
                    Imm = Assembler.DecimalToHex(Imm);
                    part1 = Assembler.Append(opcode, zero5);
                    // The zero register is the source and Rt the destination of the single word.
                    part2 = Assembler.Append(part1, rt);
                    // ConvertHexToBitArray supplies the last 16 bits, and the whole 32-bit word is
                    // written as four bytes.
                    word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(Imm));
                    prg.fs.Write(Assembler.ToByteArray(word), 0, 4);
                    return base.VisitLITypeInstruction(context);
                }

                if (Prefix == "%")
                {
                    Imm = Assembler.PrefixReplace(Imm);
                    if (Imm.Length == 1)
                    {
                        Imm = Imm.Insert(Imm.Length - 1, "000");
                    }
                    if (Imm.Length == 2)
                    {
                        Imm = Imm.Insert(Imm.Length - 2, "00");
                    }
                    if (Imm.Length == 3)
                    {
                        Imm = Imm.Insert(Imm.Length - 3, "0");
                    }
                    // Binary text is padded and converted with BinaryToHex, then placed in the
                    // same four-field layout as the decimal branch.
                    Imm = Assembler.BinaryToHex(Imm);
                    part1 = Assembler.Append(opcode, zero5);
                    part2 = Assembler.Append(part1, rt);
                    word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(Imm));
                    prg.fs.Write(Assembler.ToByteArray(word), 0, 4);
                    return base.VisitLITypeInstruction(context);
                }
                if (Prefix == "0x"|| Prefix == "$")
                {
                    Imm = Assembler.PrefixReplace(Imm);
                    if (Imm.Length == 1)
                    {
                        Imm = Imm.Insert(Imm.Length - 1, "000");
                    }
                    if (Imm.Length == 2)
                    {
                        Imm = Imm.Insert(Imm.Length - 2, "00");
                    }
                    if (Imm.Length == 3)
                    {
                        Imm = Imm.Insert(Imm.Length - 3, "0");
                    }
                    // Substring keeps the last four hex digits, so short text is padded and long
                    // text trimmed to exactly four: "0x12" becomes "12", then "0012", and
                    // "0x00001234" becomes "1234".
                    Imm = Imm.Substring(Imm.Length - 4);
                    part1 = Assembler.Append(opcode, zero5);
                    part2 = Assembler.Append(part1, rt);
                    word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(Imm));
                    // This branch does not return early; it falls through to the shared return
                    // below.
                    prg.fs.Write(Assembler.ToByteArray(word), 0, 4);
                }
            }

            // Reached after either hex branch, or when the prefix matched none of the tests, in
            // which case nothing was written.
            return base.VisitLITypeInstruction(context);
        }

        /// <summary>
        /// Encodes a trap with one register and an immediate. The opcode comes from CurrInstr and
        /// rs from the register operand. CurrBranchVal fills the rt field from the opcode text, not
        /// from an operand, and the 16-bit immediate follows. The three prefix tests are separate
        /// ifs, but Prefix does not change inside them, so at most one writes a word, and an
        /// unknown prefix writes none.
        /// </summary>
        public override long VisitTrapTypeInstruction(MIPSAssemblyParser.TrapTypeInstructionContext context)
        {

            string TrapOpCode = context.OPCODE_TRAP().GetText();
            string Rs = context.rs().GetText();
            string Imm = context.imm().GetText();

            if(Debugger.IsErrorAvailable == true)
            {
                return base.VisitTrapTypeInstruction(context);
            }

            TrapOpCode = TrapOpCode.ToUpper();
            Rs = Rs.ToUpper();
            BitArray part1 = new BitArray(11);
            BitArray part2 = new BitArray(16);
            BitArray word = new BitArray(32);
            BitArray opcode = new BitArray(6);
            BitArray zero6 = new BitArray(6);
            BitArray rs = new BitArray(5);
            BitArray rt = new BitArray(5);
            Instruction.CurrInstr(opcode, TrapOpCode);
            Instruction.CheckReg(rs, Rs);
            Instruction.CurrBranchVal(rt, TrapOpCode);
            // PrefixCheck reads the raw operand text; PrefixReplace strips the prefix only inside
            // the branch it chooses.
            Prefix = Assembler.PrefixCheck(Imm);
            if (Prefix == "#")
            {
                Imm = Assembler.PrefixReplace(Imm);
                if (Imm.Length == 1)
                {
                    Imm = Imm.Insert(Imm.Length - 1, "000");
                }
                if (Imm.Length == 2)
                {
                    Imm = Imm.Insert(Imm.Length - 2, "00");
                }
                if (Imm.Length == 3)
                {
                    Imm = Imm.Insert(Imm.Length - 3, "0");
                }
                // Decimal text is padded to four characters before DecimalToHex converts it to the
                // hex digits used below.
                Imm = Assembler.DecimalToHex(Imm);
                // Field order is opcode, rs, rt, immediate: 6 + 5 + 5 + 16 = 32 bits.
                part1 = Assembler.Append(opcode, rs);
                part2 = Assembler.Append(part1, rt);
                word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(Imm));
                prg.fs.Write(Assembler.ToByteArray(word), 0, 4);

            }

            if (Prefix == "%")
            {
                Imm = Assembler.PrefixReplace(Imm);
                if (Imm.Length == 1)
                {
                    Imm = Imm.Insert(Imm.Length - 1, "000");
                }
                if (Imm.Length == 2)
                {
                    Imm = Imm.Insert(Imm.Length - 2, "00");
                }
                if (Imm.Length == 3)
                {
                    Imm = Imm.Insert(Imm.Length - 3, "0");
                }
                // Binary text goes through BinaryToHex so that ConvertHexToBitArray receives hex
                // digits like the other branches.
                Imm = Assembler.BinaryToHex(Imm);
                
                part1 = Assembler.Append(opcode, rs);
                part2 = Assembler.Append(part1, rt);
                word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(Imm));
                prg.fs.Write(Assembler.ToByteArray(word), 0, 4);
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                Imm = Assembler.PrefixReplace(Imm);
                if (Imm.Length == 1)
                {
                    Imm = Imm.Insert(Imm.Length - 1, "000");
                }
                if (Imm.Length == 2)
                {
                    Imm = Imm.Insert(Imm.Length - 2, "00");
                }
                if (Imm.Length == 3)
                {
                    Imm = Imm.Insert(Imm.Length - 3, "0");
                }
                // As in the load-immediate visit, only the last four hex digits are kept, so
                // "0xFF" ends up as "00FF".
                Imm = Imm.Substring(Imm.Length - 4);
                part1 = Assembler.Append(opcode, rs);
                part2 = Assembler.Append(part1, rt);
                word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(Imm));
                prg.fs.Write(Assembler.ToByteArray(word), 0, 4);
            }
            
            return base.VisitTrapTypeInstruction(context);
        }

        /// <summary>
        /// Encodes a two-register trap in the register layout: opcode bits, rs, rt, ten zero bits
        /// and the function code from CurrFunct, 6 + 5 + 5 + 10 + 6 = 32 bits. There is no
        /// immediate, so no prefix is checked.
        /// </summary>
        public override long VisitTrapTypeInstruction2(MIPSAssemblyParser.TrapTypeInstruction2Context context)
        {
            string TrapOpCode2 = context.OPCODE_TRAP2().GetText();
            string Rs2 = context.rs().GetText();
            string Rt2 = context.rt().GetText();
            TrapOpCode2 = TrapOpCode2.ToUpper();
            Rs2 = Rs2.ToUpper();
            Rt2 = Rt2.ToUpper();
            // Here the texts are uppercased before the error guard; the guard still stops the
            // visit before any byte is written.
            if(Debugger.IsErrorAvailable == true)
            {
                return base.VisitTrapTypeInstruction2(context);
            }
            BitArray part1 = new BitArray(11);
            BitArray part2 = new BitArray(16);
            BitArray part3 = new BitArray(26);
            BitArray word = new BitArray(32);
            BitArray zero10 = new BitArray(10);
            zero10.SetAll(false);
            // Nothing in this visit sets opcode, so the top six bits of the word stay zero, and
            // CurrFunct's value in the low six bits is the only opcode-dependent field.
            BitArray opcode = new BitArray(6);
            BitArray funct = new BitArray(6);
            BitArray rs = new BitArray(5);
            BitArray rt = new BitArray(5);
            Instruction.CurrFunct(funct, TrapOpCode2);
            Instruction.CheckReg(rs, Rs2);
            Instruction.CheckReg(rt, Rt2);

            part1 = Assembler.Append(opcode, rs);
            part2 = Assembler.Append(part1, rt);
            // zero10 fills the ten bits between rt and the function code.
            part3 = Assembler.Append(part2, zero10);
            word = Assembler.Append(part3, funct);

            prg.fs.Write(Assembler.ToByteArray(word), 0, 4);

            return base.VisitTrapTypeInstruction2(context);
        }

        /// <summary>
        /// Encodes an instruction of the OPCODE_LUITYPE rule whose immediate is a named variable's
        /// value. The name is found in VariableName, the text at the same index of VariableValue is
        /// handled like a literal immediate, and the word is opcode, zero register, rt, 16-bit
        /// value.
        /// </summary>
        public override long VisitLuiTypeInstructionVariable(MIPSAssemblyParser.LuiTypeInstructionVariableContext context)
        {
            string LuiVarOpCode = context.OPCODE_LUITYPE().GetText();
            string LuiVarRt = context.rt().GetText();
            string Varname = context.varname().GetText();
            LuiVarOpCode = LuiVarOpCode.ToUpper();
            LuiVarRt = LuiVarRt.ToUpper();
            if(Debugger.IsErrorAvailable == true)
            {
                return base.VisitLuiTypeInstructionVariable(context);
            }
            BitArray part1 = new BitArray(11);
            BitArray part2 = new BitArray(16);
            BitArray zero5 = new BitArray(5);
            BitArray word = new BitArray(32);
            zero5.SetAll(false);
            BitArray opcode = new BitArray(6);
            BitArray rt = new BitArray(5);
            Instruction.CurrInstr(opcode, LuiVarOpCode);
            Instruction.CheckReg(rt, LuiVarRt);
            // vn and vo are reloaded from the listener's static indexes at every visit, so each
            // search starts from the listener's current indexes, not from where a previous visit
            // left these fields.
            vn = MIPSAssemblyListener.vn;
            vo = MIPSAssemblyListener.vo;
            String vof = VariableValue[vo];
            String vna = VariableName[vn];
            Int32 vn2 = vn;
            Int32 vo2 = vo;

            // The search walks backward from vn until the stored name equals the operand by
            // ordinal, case-sensitive string comparison. The name must exist at or below the
            // starting index. If a name appears twice, the entry with the highest index at or
            // below vn is used.
            while (VariableName[vn] != Varname)
            {
                vn--;
            }
            // vo is walked down to vn, so the value is read from the same index as the matched
            // name; this needs vo to start at or above vn. Example: vn = 5, vo = 7 and the name
            // found at 3 gives vn = 3, then vo = 3.
            while (vo != vn)
            {
                vo--;
            }
            // HijackedOffset is a shared field that every variable visit reuses as scratch for the
            // value text.
            HijackedOffset = VariableValue[vo];
            // The stored value keeps its own prefix, so a variable holding "#10" is encoded
            // through the decimal branch and one holding "0xA" through the hex branch.
            Prefix = Assembler.PrefixCheck(HijackedOffset);
            if (Prefix == "#")
            {
                HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                if (HijackedOffset.Length == 1)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000");
                }
                if (HijackedOffset.Length == 2)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00");
                }
                if (HijackedOffset.Length == 3)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0");
                }
                HijackedOffset = Assembler.DecimalToHex(HijackedOffset);
                // Opcode, zero register, rt and value make the 32-bit word, the same layout as the
                // single-word load immediate.
                part1 = Assembler.Append(opcode, zero5);
                part2 = Assembler.Append(part1, rt);
                word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(HijackedOffset));
                prg.fs.Write(Assembler.ToByteArray(word), 0, 4);

            }

            if (Prefix == "%")
            {
                HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                if (HijackedOffset.Length == 1)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000");
                }
                if (HijackedOffset.Length == 2)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00");
                }
                if (HijackedOffset.Length == 3)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0");
                }
                HijackedOffset = Assembler.BinaryToHex(HijackedOffset);
                part1 = Assembler.Append(opcode, zero5);
                part2 = Assembler.Append(part1, rt);
                word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(HijackedOffset));
                prg.fs.Write(Assembler.ToByteArray(word), 0, 4);
            }
            if (Prefix == "0x" || Prefix == "$")
            {
                HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                if (HijackedOffset.Length == 1)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000");
                }
                if (HijackedOffset.Length == 2)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00");
                }
                if (HijackedOffset.Length == 3)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0");
                }
                // Only the last four hex digits are kept, as in the literal load-immediate path.
                HijackedOffset = HijackedOffset.Substring(HijackedOffset.Length - 4);
                part1 = Assembler.Append(opcode, zero5);
                part2 = Assembler.Append(part1, rt);
                word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(HijackedOffset));
                prg.fs.Write(Assembler.ToByteArray(word), 0, 4);
            }
            return base.VisitLuiTypeInstructionVariable(context);
        }

        /// <summary>
        /// Encodes an instruction of the OPCODE_ITYPE rule whose immediate is a variable's value:
        /// opcode from CurrInstr, rs, rt, then 16 bits. The value is located with the same backward
        /// search by name as the other variable visits.
        /// </summary>
        public override long VisitITypeInstructionVariable(MIPSAssemblyParser.ITypeInstructionVariableContext context)
        {
            string OpCode = context.OPCODE_ITYPE().GetText();
            string Rs = context.rs().GetText();
            string Rt = context.rt().GetText();
            string varname = context.varname().GetText();
            Rs = Rs.ToUpper();
            Rt = Rt.ToUpper();
            OpCode = OpCode.ToUpper();
            if(Debugger.IsErrorAvailable ==  true)
            {
                return base.VisitITypeInstructionVariable(context);
            }
            // As in the OPCODE_LUITYPE variable visit, the last matching name at or below the
            // listener's index supplies the value, and vo is aligned to that index.
            vn = MIPSAssemblyListener.vn;
            vo = MIPSAssemblyListener.vo;
            String vof = VariableValue[vo];
            String vna = VariableName[vn];
            Int32 vn2 = vn;
            Int32 vo2 = vo;

            while (VariableName[vn] != varname)
            {
                vn--;
            }
            while (vo != vn)
            {
                vo--;
            }


            BitArray part1 = new BitArray(11);
            BitArray part2 = new BitArray(16);
            BitArray part3 = new BitArray(21);
            BitArray part4 = new BitArray(26);
            BitArray zero5 = new BitArray(5);
            BitArray word = new BitArray(32);
            zero5.SetAll(false);
            BitArray opcode = new BitArray(6);
            BitArray rs = new BitArray(5);
            BitArray rt = new BitArray(5);
            Instruction.CurrInstr(opcode, OpCode);
            Instruction.CheckReg(rs, Rs);
            Instruction.CheckReg(rt, Rt);
            HijackedOffset = VariableValue[vo];
            Prefix = Assembler.PrefixCheck(HijackedOffset);
            if (Prefix == "#")
            {
                HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                if (HijackedOffset.Length == 1)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000");
                }
                if (HijackedOffset.Length == 2)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00");
                }
                if (HijackedOffset.Length == 3)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0");
                }
                HijackedOffset = Assembler.DecimalToHex(HijackedOffset);
                // rs comes before rt in the word: opcode (6), rs (5), rt (5), value (16).
                part1 = Assembler.Append(opcode, rs);
                part2 = Assembler.Append(part1, rt);
                word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(HijackedOffset));
                prg.fs.Write(Assembler.ToByteArray(word), 0, 4);
            }

            if (Prefix == "%")
            {
                HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                if (HijackedOffset.Length == 1)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000");
                }
                if (HijackedOffset.Length == 2)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00");
                }
                if (HijackedOffset.Length == 3)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0");
                }
                HijackedOffset = Assembler.BinaryToHex(HijackedOffset);
                part1 = Assembler.Append(opcode, rs);
                part2 = Assembler.Append(part1, rt);
                word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(HijackedOffset));
                prg.fs.Write(Assembler.ToByteArray(word), 0, 4);
            }

            if (Prefix == "0x"|| Prefix == "$")
            {
                HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                // Hex text is padded here to eight characters, not four: "A" becomes "0000000A"
                // and "1234" becomes "00001234". Each check sees the already padded text, so at
                // most one fires.
                if (HijackedOffset.Length == 1)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "0000000");
                }
                if (HijackedOffset.Length == 2)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "000000");
                }
                if (HijackedOffset.Length == 3)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "00000");
                }
                if (HijackedOffset.Length == 4)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 4, "0000");
                }
                if (HijackedOffset.Length == 5)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 5, "000");
                }
                if (HijackedOffset.Length == 6)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 6, "00");
                }
                if (HijackedOffset.Length == 7)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 7, "0");
                }
                // Removing the first four characters of the eight-character text leaves its last
                // four, so "00001234" becomes "1234". Text already longer than eight characters
                // keeps more than four digits after this step.
                HijackedOffset = HijackedOffset.Remove(0, 4);
                part1 = Assembler.Append(opcode, rs);
                part2 = Assembler.Append(part1, rt);
                word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(HijackedOffset));
                prg.fs.Write(Assembler.ToByteArray(word), 0, 4);
            }
            return base.VisitITypeInstructionVariable(context);
        }


        /// <summary>
        /// Encodes an instruction of the OPCODE_BASE rule whose immediate is a variable's value.
        /// The base register takes the position right after the opcode, so the word is opcode,
        /// base, rt, 16-bit value.
        /// </summary>
        public override long VisitBaseTypeInstructionVariable(MIPSAssemblyParser.BaseTypeInstructionVariableContext context)
        {
            string OpCode = context.OPCODE_BASE().GetText();
            string varname = context.varname().GetText();
            string Rt = context.rt().GetText();
            // @base escapes the C# keyword so that the parser rule named base can be called.
            string Base = context.@base().GetText();
            Base = Base.ToUpper();
            Rt = Rt.ToUpper();
            OpCode = OpCode.ToUpper();
            if(Debugger.IsErrorAvailable == true)
            {
                return base.VisitBaseTypeInstructionVariable(context);
            }

            // The variable is found by the same backward search: the nearest name at or below the
            // listener's vn, with vo then stepped down to match.
            vn = MIPSAssemblyListener.vn;
            vo = MIPSAssemblyListener.vo;
            String vof = VariableValue[vo];
            String vna = VariableName[vn];
            Int32 vn2 = vn;
            Int32 vo2 = vo;

            while (VariableName[vn] != varname)
            {
                vn--;
            }
            while (vo != vn)
            {
                vo--;
            }


            BitArray part1 = new BitArray(11);
            BitArray part2 = new BitArray(16);
            BitArray part3 = new BitArray(21);
            BitArray part4 = new BitArray(26);
            BitArray zero5 = new BitArray(5);
            BitArray word = new BitArray(32);
            zero5.SetAll(false);
            BitArray opcode = new BitArray(6);
            BitArray baseReg = new BitArray(5);
            BitArray rt = new BitArray(5);
            BitArray zero6 = new BitArray(6);
            Instruction.CurrInstr(opcode, OpCode);
            Instruction.CheckReg(baseReg, Base);
            Instruction.CheckReg(rt, Rt);
            HijackedOffset = VariableValue[vo];
            Prefix = Assembler.PrefixCheck(HijackedOffset);
            if (Prefix == "#")
            {
                HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                if (HijackedOffset.Length == 1)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000");
                }
                if (HijackedOffset.Length == 2)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00");
                }
                if (HijackedOffset.Length == 3)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0");
                }
                HijackedOffset = Assembler.DecimalToHex(HijackedOffset);
                // baseReg sits directly after the opcode, the position rs takes in the
                // OPCODE_ITYPE variable visit.
                part1 = Assembler.Append(opcode, baseReg);
                part2 = Assembler.Append(part1, rt);
                word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(HijackedOffset));
                prg.fs.Write(Assembler.ToByteArray(word), 0, 4);
            }

            if (Prefix == "%")
            {
                HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                if (HijackedOffset.Length == 1)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000");
                }
                if (HijackedOffset.Length == 2)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00");
                }
                if (HijackedOffset.Length == 3)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0");
                }
                HijackedOffset = Assembler.BinaryToHex(HijackedOffset);
                part1 = Assembler.Append(opcode, baseReg);
                part2 = Assembler.Append(part1, rt);
                word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(HijackedOffset));
                prg.fs.Write(Assembler.ToByteArray(word), 0, 4);
            }
            if (Prefix == "0x" || Prefix =="$")
            {
                HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                if (HijackedOffset.Length == 1)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "0000000");
                }
                if (HijackedOffset.Length == 2)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "000000");
                }
                if (HijackedOffset.Length == 3)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "00000");
                }
                if (HijackedOffset.Length == 4)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 4, "0000");
                }
                if (HijackedOffset.Length == 5)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 5, "000");
                }
                if (HijackedOffset.Length == 6)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 6, "00");
                }
                if (HijackedOffset.Length == 7)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 7, "0");
                }
                // As in the OPCODE_ITYPE variable visit, the padded eight characters are cut to
                // their last four before conversion to bits.
                HijackedOffset = HijackedOffset.Remove(0, 4);
                part1 = Assembler.Append(opcode, baseReg);
                part2 = Assembler.Append(part1, rt);
                word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(HijackedOffset));
                prg.fs.Write(Assembler.ToByteArray(word), 0, 4);
            }
            return base.VisitBaseTypeInstructionVariable(context);
        }

        /// <summary>
        /// Encodes an instruction of the OPCODE_SUBI rule from a variable's value, with the opcode,
        /// rs, rt, immediate layout of the OPCODE_ITYPE variable visit. Every prefix path passes
        /// the value through a negating conversion before it becomes bits.
        /// </summary>
        public override long VisitSubiTypeInstructionVariable(MIPSAssemblyParser.SubiTypeInstructionVariableContext context)
        {
            string SubiVarOpCode = context.OPCODE_SUBI().GetText();
            string SubiVarRs = context.rs().GetText();
            string SubiRt = context.rt().GetText();
            string varname = context.varname().GetText();
            SubiVarRs = SubiVarRs.ToUpper();
            SubiRt = SubiRt.ToUpper();
            SubiVarOpCode = SubiVarOpCode.ToUpper();
            if(Debugger.IsErrorAvailable == true)
            {
                return base.VisitSubiTypeInstructionVariable(context);
            }


            BitArray part1 = new BitArray(11);
            BitArray part2 = new BitArray(16);
            BitArray part3 = new BitArray(21);
            BitArray part4 = new BitArray(26);
            BitArray zero5 = new BitArray(5);
            BitArray word = new BitArray(32);
            zero5.SetAll(false);
            BitArray opcode = new BitArray(6);
            BitArray rs = new BitArray(5);
            BitArray rt = new BitArray(5);
            BitArray zero16 = new BitArray(16);
            Instruction.CurrInstr(opcode, SubiVarOpCode);
            Instruction.CheckReg(rs, SubiVarRs);
            Instruction.CheckReg(rt, SubiRt);

            // The value is located with the same backward name search, which runs here after the
            // register fields are filled rather than before.
            vn = MIPSAssemblyListener.vn;
            vo = MIPSAssemblyListener.vo;
            String vof = VariableValue[vo];
            String vna = VariableName[vn];
            Int32 vn2 = vn;
            Int32 vo2 = vo;

            while (VariableName[vn] != varname)
            {
                vn--;
            }
            while (vo != vn)
            {
                vo--;
            }
            HijackedOffset = VariableValue[vo];
            Prefix = Assembler.PrefixCheck(HijackedOffset);
            if (Prefix == "#")
            {
                // Decimal text is padded to four characters before the negating conversion, as in
                // the other decimal paths.
                HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                if (HijackedOffset.Length == 1)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000");
                }
                if (HijackedOffset.Length == 2)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00");
                }
                if (HijackedOffset.Length == 3)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0");
                }
                
                // The decimal offset uses DecimalToNegatedHex, where the other visits use DecimalToHex.
                HijackedOffset = Assembler.DecimalToNegatedHex(HijackedOffset);
                
                
                // Field order matches the OPCODE_ITYPE variable visit: opcode, rs, rt, then the
                // converted value.
                part1 = Assembler.Append(opcode, rs);
                part2 = Assembler.Append(part1, rt);
                word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(HijackedOffset));
                prg.fs.Write(Assembler.ToByteArray(word), 0, 4);
            }

            if (Prefix == "%")
            {
                HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                if (HijackedOffset.Length == 1)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000");
                }
                if (HijackedOffset.Length == 2)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00");
                }
                if (HijackedOffset.Length == 3)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0");
                }
                // The binary offset uses BinaryToNegatedHex, where the other visits use BinaryToHex.
                HijackedOffset = Assembler.BinaryToNegatedHex(HijackedOffset);
                part1 = Assembler.Append(opcode, rs);
                part2 = Assembler.Append(part1, rt);
                word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(HijackedOffset));
                prg.fs.Write(Assembler.ToByteArray(word), 0, 4);
            }

            if (Prefix == "0x" || Prefix == "$")
            {
                HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                if (HijackedOffset.Length == 1)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "0000000");
                }
                if (HijackedOffset.Length == 2)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "000000");
                }
                if (HijackedOffset.Length == 3)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "00000");
                }
                if (HijackedOffset.Length == 4)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 4, "0000");
                }
                if (HijackedOffset.Length == 5)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 5, "000");
                }
                if (HijackedOffset.Length == 6)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 6, "00");
                }
                if (HijackedOffset.Length == 7)
                {
                    HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 7, "0");
                }
                HijackedOffset = HijackedOffset.Remove(0, 4);
                // The hex path trims to the last four digits first and only then calls NegateHex,
                // so NegateHex receives four characters for text up to eight characters long.
                HijackedOffset = Assembler.NegateHex(HijackedOffset);
                part1 = Assembler.Append(opcode, rs);
                part2 = Assembler.Append(part1, rt);
                word = Assembler.Append(part2, Assembler.ConvertHexToBitArray(HijackedOffset));
                prg.fs.Write(Assembler.ToByteArray(word), 0, 4);
            }
            // Every path ends here; a prefix outside the three tests writes no word.
            return base.VisitSubiTypeInstructionVariable(context);
            }
    }
}
