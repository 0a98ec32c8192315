/*
 * Encodes MIPS instructions into 32-bit machine words while an ANTLR parse tree is walked. Each
 * Visit override receives one parsed instruction and reads its opcode, register and immediate
 * tokens as text. It then builds the word field by field by chaining Assembler.Append calls,
 * starting with the 6-bit opcode field. Opcode and funct bits come from Instruction.CurrInstr,
 * CurrFunct or PseudoInstrMOV, register numbers come from Instruction.CheckReg, and immediates are
 * decoded according to their prefix. Every override writes only while Debugger.IsErrorAvailable is
 * false, sending four bytes per instruction to the shared prg.fs stream in visit order, and then
 * calls the base visit so traversal continues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime;
using Antlr4.Runtime.Tree;

namespace BelnoVia
{
    partial class MIPSAssemblyVisitor : MIPSAssemblyBaseVisitor<long>
    {
        public static long labelpos = 0L;
        public static int lnskip = 0;
        public static int loskip = 0;
        public static long skiplabelpos = 0L;
        public static int skipcount = 0;
        int temporaryaddr = 0;
        public static int vn = 0;
        public static int vo = 0;
        public static string HijackedOffset = null;

        /// <summary>
        /// Builds a three-register word laid out as opcode(6) | rs(5) | rt(5) | rd(5) | shamt(5,
        /// zero) | funct(6), which is 6+5+5+5+5+6 = 32 bits. The opcode comes from CurrInstr and
        /// the funct from CurrFunct, and both are keyed by the same uppercased mnemonic.
        /// </summary>
        public override long VisitRTypeInstruction(MIPSAssemblyParser.RTypeInstructionContext context)
        {
            // GetText returns each token exactly as written in the source. The operands stay as
            // text until the Instruction helpers decode them below.
            string template = context.OPCODE_RTYPE().GetText(),
                   rd = context.rd().GetText(),
                   rs = context.rs().GetText(),
                   rt = context.rt().GetText();

            // Uppercasing makes lowercase and uppercase spellings of a register or mnemonic hand
            // the same text to CheckReg, CurrInstr and CurrFunct.
            rs = rs.ToUpper();
            rt = rt.ToUpper();
            rd = rd.ToUpper();
            template = template.ToUpper();
            
            // When an error has been flagged, no bytes are written for this instruction. The base
            // call at the end still runs, so the rest of the tree is still visited.
            if (Debugger.IsErrorAvailable == false)
            {
                // The sizes 11, 16, 21, 26 and 32 match the running width after each Append: 6+5 =
                // 11, +5 = 16, +5 = 21, +5 = 26, +6 = 32. The arrays allocated here are replaced
                // by Append's return values.
                BitArray x23 = new BitArray(11), xrd5 = new BitArray(16), xrs5 = new BitArray(21);
                BitArray xrt5 = new BitArray(26), zero5 = new BitArray(5), concat = new BitArray(32);
                // zero5 becomes the 5-bit shamt field of the word.
                zero5.SetAll(false);
                BitArray currinstr = new BitArray(6), crs5 = new BitArray(5), crt5 = new BitArray(5);
                BitArray crd5 = new BitArray(5), xfunct6 = new BitArray(6);
                // Both lookups take the uppercased mnemonic: CurrFunct fills the last 6-bit field
                // and CurrInstr fills the first.
                Instruction.CurrFunct(xfunct6, template);
                Instruction.CurrInstr(currinstr, template);
                // CheckReg writes each register's 5-bit number into the array it is given, so the
                // arrays must exist before these calls.
                Instruction.CheckReg(crd5, rd);
                Instruction.CheckReg(crs5, rs);
                Instruction.CheckReg(crt5, rt);
                // The order of the Append calls fixes the field order: opcode, rs, rt, rd, shamt,
                // funct. Swapping two calls swaps those fields in the emitted word.
                x23 = Assembler.Append(currinstr, crs5);
                xrd5 = Assembler.Append(x23, crt5);
                xrs5 = Assembler.Append(xrd5, crd5);
                xrt5 = Assembler.Append(xrs5, zero5);
                concat = Assembler.Append(xrt5, xfunct6);
                // Four bytes go to the shared output stream per instruction, so the output holds
                // the words in the order the visitor reaches the instructions.
                MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(concat), 0, 4);
            }

            // The base visit continues into this node's children, and its result becomes this
            // method's return value.
            return base.VisitRTypeInstruction(context);
        }

        /// <summary>
        /// Uses exactly the same steps and field layout as VisitRTypeInstruction; only the token
        /// read from the context differs. The two methods therefore stay alike only if they are
        /// edited together.
        /// </summary>
        public override long VisitRTypeReservedInstruction(MIPSAssemblyParser.RTypeReservedInstructionContext context)
        {
            string template = context.OPCODE_RESER().GetText(),
                   rd = context.rd().GetText(),
                   rs = context.rs().GetText(),
                   rt = context.rt().GetText();

            rs = rs.ToUpper();
            rt = rt.ToUpper();
            rd = rd.ToUpper();
            template = template.ToUpper();

            if (Debugger.IsErrorAvailable == false)
            {
                BitArray x23 = new BitArray(11), xrd5 = new BitArray(16), xrs5 = new BitArray(21);
                BitArray xrt5 = new BitArray(26), zero5 = new BitArray(5), concat = new BitArray(32);
                zero5.SetAll(false);
                BitArray currinstr = new BitArray(6), crs5 = new BitArray(5), crt5 = new BitArray(5);
                BitArray crd5 = new BitArray(5), xfunct6 = new BitArray(6);
                Instruction.CurrFunct(xfunct6, template);
                Instruction.CurrInstr(currinstr, template);
                Instruction.CheckReg(crd5, rd);
                Instruction.CheckReg(crs5, rs);
                Instruction.CheckReg(crt5, rt);
                // The fields follow the same opcode | rs | rt | rd | zero shamt | funct order,
                // giving 32 bits.
                x23 = Assembler.Append(currinstr, crs5);
                xrd5 = Assembler.Append(x23, crt5);
                xrs5 = Assembler.Append(xrd5, crd5);
                xrt5 = Assembler.Append(xrs5, zero5);
                concat = Assembler.Append(xrt5, xfunct6);
                MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(concat), 0, 4);
            }

            return base.VisitRTypeReservedInstruction(context);
        }

        /// <summary>
        /// Encodes an instruction that has no operands as opcode(6) | 20 zero bits | funct(6),
        /// which is 6+20+6 = 32 bits. Only the funct, looked up from the mnemonic, varies.
        /// </summary>
        public override long VisitCLTypeInstruction(MIPSAssemblyParser.CLTypeInstructionContext context)
        {
            string template = context.OPCODE_CLTYPE().GetText();

            template = template.ToUpper();

            if (Debugger.IsErrorAvailable == false)
            {
                BitArray x23 = new BitArray(11), xrd5 = new BitArray(16), xrs5 = new BitArray(21);
                BitArray xrt5 = new BitArray(26), zero5 = new BitArray(5), concat = new BitArray(32);
                zero5.SetAll(false);
                // currinstr is never passed to CurrInstr here, so it keeps the all-false bits a
                // new BitArray starts with, and the opcode field is zero.
                BitArray currinstr = new BitArray(6), xfunct6 = new BitArray(6), zerox20 = new BitArray(20);
                zerox20.SetAll(false);
                Instruction.CurrFunct(xfunct6, template);
                // Appending the 20 zero bits gives 26 bits, and the 6-bit funct makes 32. The
                // result is stored in xrd5, whose preallocated size does not matter because
                // Append's return value replaces it.
                x23 = Assembler.Append(currinstr, zerox20);
                xrd5 = Assembler.Append(x23, xfunct6);
                // xrd5 holds the complete 32-bit word at this point, which is why it is written
                // rather than concat.
                MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(xrd5), 0, 4);
            }
            
            return base.VisitCLTypeInstruction(context);
        }

        /// <summary>
        /// Encodes a two-register instruction as opcode(6, zero) | rs(5) | rt(5) | 10 zero bits |
        /// funct(6). The 10 zeros cover the rd and shamt positions, so the total is 6+5+5+10+6 =
        /// 32.
        /// </summary>
        public override long VisitMulDivInstruction(MIPSAssemblyParser.MulDivInstructionContext context)
        {
            string template = context.OPCODE_RTYPE2().GetText(),
                   rs = context.rs().GetText(),
                   rt = context.rt().GetText();

            rs = rs.ToUpper();
            rt = rt.ToUpper();
            template = template.ToUpper();

            if (Debugger.IsErrorAvailable == false)
            {
                BitArray x23 = new BitArray(11), xrd5 = new BitArray(16), xrs5 = new BitArray(21);
                BitArray xrt5 = new BitArray(26), zerox10 = new BitArray(10), concat = new BitArray(32);    
                zerox10.SetAll(false);
                // currinstr is not filled by CurrInstr, so the opcode field keeps its default
                // all-false bits.
                BitArray currinstr = new BitArray(6), xfunct6 = new BitArray(6);
                BitArray crt5 = new BitArray(5), crs5 = new BitArray(5);
                Instruction.CurrFunct(xfunct6, template);
                Instruction.CheckReg(crs5, rs);
                Instruction.CheckReg(crt5, rt);
                x23 = Assembler.Append(currinstr, crs5);
                xrd5 = Assembler.Append(x23, crt5);
                // zerox10 fills the rd and shamt positions together.
                xrs5 = Assembler.Append(xrd5, zerox10);
                concat = Assembler.Append(xrs5, xfunct6);
                MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(concat), 0, 4);
            }

            return base.VisitMulDivInstruction(context);
        }

        /// <summary>
        /// Encodes a shift by a constant amount as zero opcode | zero rs | rt | rd | shamt | funct.
        /// The immediate's prefix decides how its text becomes the 5-bit shamt: 0x or $ as hex, #
        /// as decimal, % as binary.
        /// </summary>
        public override long VisitShiftTypeInstruction(MIPSAssemblyParser.ShiftTypeInstructionContext context)
        {
            string template = context.OPCODE_SHIFT().GetText(),
                   rt = context.rt().GetText(),
                   rd = context.rd().GetText(),
                   imm = context.imm().GetText();

            rt = rt.ToUpper();
            rd = rd.ToUpper();
            template = template.ToUpper();
            imm = imm.ToUpper();
            
            if (Debugger.IsErrorAvailable == false)
            {
                BitArray x23 = new BitArray(11), xrd5 = new BitArray(16), xrs5 = new BitArray(21);
                // xshamt5 first receives the 5-bit shift amount from a CheckShamt call and is
                // later reassigned to hold the finished 32-bit word.
                BitArray xrt5 = new BitArray(26), xshamt5 = new BitArray(5), nil = new BitArray(11);
                BitArray zero5 = new BitArray(5), zero6 = new BitArray(6);
                BitArray crt5 = new BitArray(5), crd5 = new BitArray(5), xfunct6 = new BitArray(6);
                zero5.SetAll(false);
                zero6.SetAll(false);
                // Prefix is a field shared by all the visitors. It is reassigned here for each
                // shift instruction, so a value left from an earlier instruction never reaches the
                // tests below.
                Prefix = Assembler.PrefixCheck(imm);

                // The three branches test disjoint prefix values, so at most one of them writes a
                // word. An immediate whose prefix matches none of them writes nothing for this
                // instruction.
                if (Prefix == "0x" || Prefix == "$")
                {
                    imm = Assembler.PrefixReplace(imm);
                    Instruction.CurrFunct(xfunct6, template);
                    Instruction.CheckReg(crd5, rd);
                    Instruction.CheckReg(crt5, rt);
                    // CheckShamt fills the 5-bit shift field from the prefix-stripped text.
                    Instruction.CheckShamt(xshamt5, imm);
                    // The fields run zero6 | zero5 | rt | rd | shamt | funct, which is 6+5+5+5+5+6
                    // = 32 bits. rt comes before rd, as in the R-type word.
                    x23 = Assembler.Append(zero6, zero5);
                    xrd5 = Assembler.Append(x23, crt5);
                    xrs5 = Assembler.Append(xrd5, crd5);
                    xrt5 = Assembler.Append(xrs5, xshamt5);
                    xshamt5 = Assembler.Append(xrt5, xfunct6);
                    MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(xshamt5), 0, 4);
                }

                if (Prefix == "#")
                {
                    imm = Assembler.PrefixReplace(imm);
                    Instruction.CurrFunct(xfunct6, template);
                    Instruction.CheckReg(crd5, rd);
                    Instruction.CheckReg(crt5, rt);
                    // Same layout as the hex branch; only CheckShamtDecimal reads the digits as
                    // decimal.
                    Instruction.CheckShamtDecimal(xshamt5, imm);
                    x23 = Assembler.Append(zero6, zero5);
                    xrd5 = Assembler.Append(x23, crt5);
                    xrs5 = Assembler.Append(xrd5, crd5);
                    xrt5 = Assembler.Append(xrs5, xshamt5);
                    xshamt5 = Assembler.Append(xrt5, xfunct6);
                    MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(xshamt5), 0, 4);
                }

                if (Prefix == "%")
                {
                    imm = Assembler.PrefixReplace(imm);
                    if (imm.Length == 1) //Agarra corregido con el 0; error si el imm al interpretarse da menos de 5 bits.
                    {
                        // Each length test inserts zeros at index 0, because imm.Length - n is 0
                        // when the length is n. The text is thus left-padded to five binary
                        // digits, so "101" becomes "00101".
                        imm = imm.Insert(imm.Length - 1, "0000");
                    }

                    // The tests run in sequence, but once one of them pads the text to five
                    // characters no later length test matches, so the padding happens at most
                    // once. Text of five or more characters passes through unchanged.
                    if (imm.Length == 2)
                    {
                        imm = imm.Insert(imm.Length - 2, "000");
                    }

                    if (imm.Length == 3)
                    {
                        imm = imm.Insert(imm.Length - 3, "00");
                    }

                    if (imm.Length == 4)
                    {
                        imm = imm.Insert(imm.Length - 4, "0");
                    }

                    Instruction.CurrFunct(xfunct6, template);
                    Instruction.CheckReg(crd5, rd);
                    Instruction.CheckReg(crt5, rt);
                    // After the padding, CheckShamtBinary receives exactly five digits whenever
                    // the stripped text had one to five.
                    Instruction.CheckShamtBinary(xshamt5, imm);
                    x23 = Assembler.Append(zero6, zero5);
                    xrd5 = Assembler.Append(x23, crt5);
                    xrs5 = Assembler.Append(xrd5, crd5);
                    xrt5 = Assembler.Append(xrs5, xshamt5);
                    xshamt5 = Assembler.Append(xrt5, xfunct6);
                    MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(xshamt5), 0, 4);
                }
            }

            return base.VisitShiftTypeInstruction(context);
        }

        /// <summary>
        /// Encodes a register-to-register move as opcode(6, zero) | rt operand | zero5 | rd | zero5
        /// | funct, which is 6+5+5+5+5+6 = 32 bits. The funct comes from PseudoInstrMOV rather than
        /// CurrFunct.
        /// </summary>
        public override long VisitMOVTypeInstruction(MIPSAssemblyParser.MOVTypeInstructionContext context)
        {
            string template = context.OPCODE_MOVTYPE().GetText(),
                   rd = context.rd().GetText(),
                   rt = context.rt().GetText();

            rt = rt.ToUpper();
            rd = rd.ToUpper();
            template = template.ToUpper();

            if (Debugger.IsErrorAvailable == false)
            {
                BitArray x23 = new BitArray(11), xrd5 = new BitArray(16), xrs5 = new BitArray(21);
                BitArray xrt5 = new BitArray(26), zero5 = new BitArray(5), concat = new BitArray(32);
                zero5.SetAll(false);
                BitArray currfunct = new BitArray(6), currinstr = new BitArray(6), crs5 = new BitArray(5);
                BitArray crt5 = new BitArray(5), crd5 = new BitArray(5), xfunct6 = new BitArray(6);
                zero5.SetAll(false);
                // Only currfunct is filled by a lookup. currinstr keeps its all-false initial bits
                // and becomes the zero opcode field.
                Instruction.PseudoInstrMOV(currfunct, template);
                Instruction.CheckReg(crd5, rd);
                Instruction.CheckReg(crt5, rt);
                // The source operand rt is appended as the second field, the position other
                // visitors use for rs, and a zero field follows in the third position.
                x23 = Assembler.Append(currinstr, crt5);
                xrd5 = Assembler.Append(x23, zero5);
                xrs5 = Assembler.Append(xrd5, crd5);
                xrt5 = Assembler.Append(xrs5, zero5);
                concat = Assembler.Append(xrt5, currfunct);
                // concat holds the finished 32-bit word, with currfunct as its last six bits.
                MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(concat), 0, 4);
            }

            return base.VisitMOVTypeInstruction(context);
        }

        /// <summary>
        /// Encodes an instruction that names only a destination register as zero6 | zero10 | rd |
        /// zero5 | funct, which is 6+10+5+5+6 = 32 bits. rd sits in the same fourth-field position
        /// as in the R-type word.
        /// </summary>
        public override long VisitHILOTypeInstruction(MIPSAssemblyParser.HILOTypeInstructionContext context)
        {
            string template = context.OPCODE_HILOTYPE().GetText(),
                   rd = context.rd().GetText();

            rd = rd.ToUpper();
            template = template.ToUpper();

            if (Debugger.IsErrorAvailable == false)
            {
                BitArray x23 = new BitArray(11), xrd5 = new BitArray(16), xrs5 = new BitArray(21);
                BitArray xrt5 = new BitArray(26), zero5 = new BitArray(5), zero10 = new BitArray(10);
                BitArray concat = new BitArray(32);
                zero5.SetAll(false);
                zero10.SetAll(false);
                BitArray zero6 = new BitArray(6), xfunct6 = new BitArray(6), crd5 = new BitArray(5);
                Instruction.CurrFunct(xfunct6, template);
                Instruction.CheckReg(crd5, rd);
                // zero10 covers the rs and rt positions together.
                x23 = Assembler.Append(zero6, zero10);
                xrd5 = Assembler.Append(x23, crd5);
                xrs5 = Assembler.Append(xrd5, zero5);
                xrt5 = Assembler.Append(xrs5, xfunct6);
                // xrt5 holds the finished 32-bit word here.
                MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(xrt5), 0, 4);
            }

            return base.VisitHILOTypeInstruction(context);
        }

        /// <summary>
        /// Encodes an instruction that names only a source register as zero6 | rs | zero15 | funct,
        /// which is 6+5+15+6 = 32 bits. The 15 zero bits cover the rt, rd and shamt positions.
        /// </summary>
        public override long VisitHILOType2Instruction(MIPSAssemblyParser.HILOType2InstructionContext context)
        {
            string template = context.OPCODE_HILOTYPE2().GetText(),
                   rs = context.rs().GetText();

            rs = rs.ToUpper();
            template = template.ToUpper();

            if (Debugger.IsErrorAvailable == false)
            {
                BitArray x23 = new BitArray(11), xrd5 = new BitArray(16), xrs5 = new BitArray(21);
                BitArray zero15 = new BitArray(15);
                BitArray xrt5 = new BitArray(26), zero5 = new BitArray(5), zero10 = new BitArray(10);
                BitArray concat = new BitArray(32);
                zero5.SetAll(false);
                zero10.SetAll(false);
                zero15.SetAll(false);
                BitArray zero6 = new BitArray(6), xfunct6 = new BitArray(6), crs5 = new BitArray(5);
                Instruction.CurrFunct(xfunct6, template);
                Instruction.CheckReg(crs5, rs);
                x23 = Assembler.Append(zero6, crs5);
                // zero15 follows rs directly, so after the funct is appended xrt5 is the full
                // 32-bit word.
                xrd5 = Assembler.Append(x23, zero15);
                xrt5 = Assembler.Append(xrd5, xfunct6);
                MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(xrt5), 0, 4);
            }

            return base.VisitHILOType2Instruction(context);
        }

        /// <summary>
        /// Encodes opcode(6) | rs(5) | rt(5) | imm(16), with the opcode from CurrInstr. The
        /// immediate is converted according to its prefix: # as decimal, % as binary, 0x or $ as
        /// hex. Each prefix branch writes its word and returns at once. A prefix matching none of
        /// them, or a flagged error, writes nothing and falls through to the final base call.
        /// </summary>
        public override long VisitITypeInstruction(MIPSAssemblyParser.ITypeInstructionContext context)
        {
            string template = context.OPCODE_ITYPE().GetText(),
                   rs = context.rs().GetText(),
                   rt = context.rt().GetText(),
                   imm = context.imm().GetText();

            rs = rs.ToUpper();
            rt = rt.ToUpper();
            template = template.ToUpper();

            if (Debugger.IsErrorAvailable == false)
            {
                BitArray x23 = new BitArray(11), xrd5 = new BitArray(16), xrs5 = new BitArray(21);
                BitArray xrt5 = new BitArray(26), zero5 = new BitArray(5), concat = new BitArray(32);
                zero5.SetAll(false);
                BitArray currfunct = new BitArray(6), crs5 = new BitArray(5), crt5 = new BitArray(5);
                BitArray crd5 = new BitArray(5), xfunct6 = new BitArray(6), imm2 = new BitArray(16);
                // CurrInstr fills currfunct, which becomes the first 6 bits of the word.
                Instruction.CurrInstr(currfunct, template);
                Instruction.CheckReg(crs5, rs);
                Instruction.CheckReg(crt5, rt);
                // Prefix is reassigned for this instruction before any branch tests it.
                Prefix = Assembler.PrefixCheck(imm);
                if (Prefix == "#")
                {
                    imm = Assembler.PrefixReplace(imm);
                    // Decimal text shorter than four characters is left-padded with zeros to four,
                    // so "7" becomes "0007". Text of four or more characters is left as it is.
                    if (imm.Length == 1)
                    {
                        imm = imm.Insert(imm.Length - 1, "000");
                    }
                    if (imm.Length == 2)
                    {
                        imm = imm.Insert(imm.Length - 2, "00");
                    }
                    if (imm.Length == 3)
                    {
                        imm = imm.Insert(imm.Length - 3, "0");
                    }
                    // The converted value goes through ConvertHexToBitArray, so DecimalToHex must
                    // return hex digit text for it.
                    imm = Assembler.DecimalToHex(imm);
                    // opcode, rs and rt give 6+5+5 = 16 bits, and the bits from
                    // ConvertHexToBitArray follow them.
                    x23 = Assembler.Append(currfunct, crs5);
                    xrd5 = Assembler.Append(x23, crt5);
                    concat = Assembler.Append(xrd5, Assembler.ConvertHexToBitArray(imm));
                    MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(concat), 0, 4);

                    // The visit ends right after this word is written, so the later prefix tests
                    // are skipped.
                    return base.VisitITypeInstruction(context);
                }

                if (Prefix == "%")
                {
                    imm = Assembler.PrefixReplace(imm);
                    // Binary text is padded to four characters the same way before BinaryToHex, so
                    // "11" becomes "0011".
                    if (imm.Length == 1)
                    {
                        imm = imm.Insert(imm.Length - 1, "000");
                    }

                    if (imm.Length == 2)
                    {
                        imm = imm.Insert(imm.Length - 2, "00");
                    }

                    if (imm.Length == 3)
                    {
                        imm = imm.Insert(imm.Length - 3, "0");
                    }

                    // BinaryToHex turns the padded binary digits into hex text, which
                    // ConvertHexToBitArray then reads.
                    imm = Assembler.BinaryToHex(imm);
                    x23 = Assembler.Append(currfunct, crs5);
                    xrd5 = Assembler.Append(x23, crt5);
                    concat = Assembler.Append(xrd5, Assembler.ConvertHexToBitArray(imm));
                    MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(concat), 0, 4);

                    return base.VisitITypeInstruction(context);
                }

                if (Prefix == "0x" || Prefix == "$")
                {
                    imm = Assembler.PrefixReplace(imm);
                    // Hex text is first padded to four digits, so "7F" becomes "007F".
                    if (imm.Length == 1)
                    {
                        imm = imm.Insert(imm.Length - 1, "000");
                    }

                    if (imm.Length == 2)
                    {
                        imm = imm.Insert(imm.Length - 2, "00");
                    }

                    if (imm.Length == 3)
                    {
                        imm = imm.Insert(imm.Length - 3, "0");
                    }
                    // Substring keeps only the last four digits, so longer input keeps just its
                    // low 16 bits: "12345" becomes "2345".
                    imm = imm.Substring(imm.Length - 4);

                    // The preallocated 16-bit array is replaced by ConvertHexToBitArray's result.
                    BitArray imm3 = new BitArray(16);
                    imm3 = Assembler.ConvertHexToBitArray(imm);
                    byte[] imm4 = new byte[6];
                    // CopyTo packs the converted bits into the six-byte buffer, starting at its
                    // first byte; bytes not reached stay zero.
                    imm3.CopyTo(imm4, 0);
                    // new BitArray(imm4) reads all six bytes back, giving 48 bits.
                    BitArray imm5 = new BitArray(imm4);
                    x23 = Assembler.Append(currfunct, crs5);
                    xrd5 = Assembler.Append(x23, crt5);
                    concat = Assembler.Append(xrd5, imm5);
                    // As in every branch, only the first four bytes of the packed word are
                    // written.
                    MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(concat), 0, 4);

                    return base.VisitITypeInstruction(context);
                }
                
            }

            // This line is reached only when an error was flagged or no prefix branch matched.
            return base.VisitITypeInstruction(context);
        }

        /// <summary>
        /// Encodes opcode(6) | zero5 in the rs position | rt | imm(16), which is 6+5+5+16 = 32
        /// bits. It uses the same three prefix branches as VisitITypeInstruction, but its hex
        /// branch converts the trimmed digits directly, without the byte-buffer step.
        /// </summary>
        public override long VisitLuiTypeInstruction(MIPSAssemblyParser.LuiTypeInstructionContext context)
        {
            string template = context.OPCODE_LUITYPE().GetText(),
                   rt = context.rt().GetText(),
                   imm = context.imm().GetText();

            rt = rt.ToUpper();
            template = template.ToUpper();

            if (Debugger.IsErrorAvailable == false)
            {
                BitArray x23 = new BitArray(11), xrd5 = new BitArray(16), zero5 = new BitArray(5);
                zero5.SetAll(false);
                // xrt5 is sized 32 because it holds the finished word in every branch.
                BitArray xrt5 = new BitArray(32); 
                BitArray currfunct = new BitArray(6), crs5 = new BitArray(5), crt5 = new BitArray(5);
                Instruction.CurrInstr(currfunct, template);
                Instruction.CheckReg(crt5, rt);
                Prefix = Assembler.PrefixCheck(imm);
                if (Prefix == "#")
                {
                    imm = Assembler.PrefixReplace(imm);
                    if (imm.Length == 1)
                    {
                        imm = imm.Insert(imm.Length - 1, "000");
                    }
                    if (imm.Length == 2)
                    {
                        imm = imm.Insert(imm.Length - 2, "00");
                    }
                    if (imm.Length == 3)
                    {
                        imm = imm.Insert(imm.Length - 3, "0");
                    }
                    imm = Assembler.DecimalToHex(imm);
                    // zero5 fills the rs position, since only rt and the immediate are given.
                    x23 = Assembler.Append(currfunct, zero5);
                    xrd5 = Assembler.Append(x23, crt5);
                    xrt5 = Assembler.Append(xrd5, Assembler.ConvertHexToBitArray(imm));
                    MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(xrt5), 0, 4);
                    return base.VisitLuiTypeInstruction(context);
                }

                if (Prefix == "%")
                {
                    imm = Assembler.PrefixReplace(imm);
                    if (imm.Length == 1)
                    {
                        imm = imm.Insert(imm.Length - 1, "000");
                    }

                    if (imm.Length == 2)
                    {
                        imm = imm.Insert(imm.Length - 2, "00");
                    }

                    if (imm.Length == 3)
                    {
                        imm = imm.Insert(imm.Length - 3, "0");
                    }

                    // The binary digits, padded to four, go through BinaryToHex before
                    // ConvertHexToBitArray, as in the I-type visitor.
                    imm = Assembler.BinaryToHex(imm);
                    x23 = Assembler.Append(currfunct, zero5);
                    xrd5 = Assembler.Append(x23, crt5);
                    xrt5 = Assembler.Append(xrd5, Assembler.ConvertHexToBitArray(imm));
                    MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(xrt5), 0, 4);

                    return base.VisitLuiTypeInstruction(context);
                }

                if (Prefix == "0x" || Prefix == "$")
                {
                    imm = Assembler.PrefixReplace(imm);
                    if (imm.Length == 1)
                    {
                        imm = imm.Insert(imm.Length - 1, "000");
                    }

                    if (imm.Length == 2)
                    {
                        imm = imm.Insert(imm.Length - 2, "00");
                    }

                    if (imm.Length == 3)
                    {
                        imm = imm.Insert(imm.Length - 3, "0");
                    }
                    // Only the last four hex digits are kept, so longer input contributes just its
                    // low 16 bits.
                    imm = imm.Substring(imm.Length - 4);

                    x23 = Assembler.Append(currfunct, zero5);
                    xrd5 = Assembler.Append(x23, crt5);
                    xrt5 = Assembler.Append(xrd5, Assembler.ConvertHexToBitArray(imm));
                    MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(xrt5), 0, 4);

                    return base.VisitLuiTypeInstruction(context);
                }   
            }                       

            return base.VisitLuiTypeInstruction(context);
        }

        public override long VisitBaseTypeInstruction(MIPSAssemblyParser.BaseTypeInstructionContext context)
        {
            // The base-register operand is reached through @base because base is a C# keyword. Its
            // text is held in base_.
            string template = context.OPCODE_BASE().GetText(),
                rt = context.rt().GetText(),
                base_ = context.@base().GetText(),
                imm = context.imm().GetText();
            base_ = base_.ToUpper();
            rt = rt.ToUpper();
            template = template.ToUpper();
            if (Debugger.IsErrorAvailable == false)
            {
                BitArray x23 = new BitArray(11), xrd5 = new BitArray(16), xrs5 = new BitArray(21);
                BitArray xrt5 = new BitArray(26), zero5 = new BitArray(5), concat = new BitArray(32);
                zero5.SetAll(false);
                BitArray currfunct = new BitArray(6), crs5 = new BitArray(5), crt5 = new BitArray(5);
                BitArray crd5 = new BitArray(5), xfunct6 = new BitArray(6), imm2 = new BitArray(16);
                Instruction.CurrInstr(currfunct, template);
                // The base operand is decoded by CheckReg into crs5, so it takes the second field,
                // the rs position.
                Instruction.CheckReg(crs5, base_);
                Instruction.CheckReg(crt5, rt);
                Prefix = Assembler.PrefixCheck(imm);
                if (Prefix == "#")
                {
                    imm = Assembler.PrefixReplace(imm);
                    if (imm.Length == 1)
                    {
                        imm = imm.Insert(imm.Length - 1, "000");
                    }
                    if (imm.Length == 2)
                    {
                        imm = imm.Insert(imm.Length - 2, "00");
                    }
                    if (imm.Length == 3)
                    {
                        imm = imm.Insert(imm.Length - 3, "0");
                    }
                    // The decimal offset, padded to four digits, becomes hex text and then the
                    // immediate bits of the word.
                    imm = Assembler.DecimalToHex(imm);
                    x23 = Assembler.Append(currfunct, crs5);
                    xrd5 = Assembler.Append(x23, crt5);
                    concat = Assembler.Append(xrd5, Assembler.ConvertHexToBitArray(imm));
                    MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(concat), 0, 4);

                    return base.VisitBaseTypeInstruction(context);
                }

                if (Prefix == "%")
                {
                    imm = Assembler.PrefixReplace(imm);
                    if (imm.Length == 1)
                    {
                        imm = imm.Insert(imm.Length - 1, "000");
                    }
                    if (imm.Length == 2)
                    {
                        imm = imm.Insert(imm.Length - 2, "00");
                    }
                    if (imm.Length == 3)
                    {
                        imm = imm.Insert(imm.Length - 3, "0");
                    }

                    imm = Assembler.BinaryToHex(imm);
                    x23 = Assembler.Append(currfunct, crs5);
                    xrd5 = Assembler.Append(x23, crt5);
                    concat = Assembler.Append(xrd5, Assembler.ConvertHexToBitArray(imm));
                    MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(concat), 0, 4);

                    return base.VisitBaseTypeInstruction(context);
                }

                // Hex offsets are padded and then trimmed to their last four digits, as in
                // VisitITypeInstruction.
                if (Prefix == "0x" || Prefix == "$")
                {
                    imm = Assembler.PrefixReplace(imm);
                    if (imm.Length == 1)
                    {
                        imm = imm.Insert(imm.Length - 1, "000");
                    }
                    if (imm.Length == 2)
                    {
                        imm = imm.Insert(imm.Length - 2, "00");
                    }
                    if (imm.Length == 3)
                    {
                        imm = imm.Insert(imm.Length - 3, "0");
                    }
                    imm = imm.Substring(imm.Length - 4);

                    // The preallocated 16-bit array is replaced by ConvertHexToBitArray's result,
                    // which is appended directly after rt.
                    BitArray im = new BitArray(16);
                    im = Assembler.ConvertHexToBitArray(imm);

                    x23 = Assembler.Append(currfunct, crs5);
                    xrd5 = Assembler.Append(x23, crt5);
                    concat = Assembler.Append(xrd5, im);
                    MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(concat), 0, 4);

                    return base.VisitBaseTypeInstruction(context);
                }
            }

            return base.VisitBaseTypeInstruction(context);
        }

        /// <summary>
        /// Encodes opcode | rs | rt | imm like VisitITypeInstruction, but each prefix branch passes
        /// the immediate through a negating conversion before it is turned into bits. The branches
        /// do not return early; their prefix tests are disjoint, so at most one word is written.
        /// </summary>
        public override long VisitSubiTypeInstruction(MIPSAssemblyParser.SubiTypeInstructionContext context)
        {
            string template = context.OPCODE_SUBI().GetText(),
                rs = context.rs().GetText(),
                rt = context.rt().GetText(),
                imm = context.imm().GetText();

            rs = rs.ToUpper();
            rt = rt.ToUpper();
            template = template.ToUpper();

            if (Debugger.IsErrorAvailable == false)
            {
                BitArray x23 = new BitArray(11), xrd5 = new BitArray(16), xrs5 = new BitArray(21);
                BitArray xrt5 = new BitArray(26), zero5 = new BitArray(5), concat = new BitArray(32);
                zero5.SetAll(false);
                BitArray currfunct = new BitArray(6), crs5 = new BitArray(5), crt5 = new BitArray(5);
                BitArray crd5 = new BitArray(5), xfunct6 = new BitArray(6), imm2 = new BitArray(16);
                // The opcode comes from CurrInstr keyed by this mnemonic; only the immediate
                // differs from the I-type handling.
                Instruction.CurrInstr(currfunct, template);
                Instruction.CheckReg(crs5, rs);
                Instruction.CheckReg(crt5, rt);
                Prefix = Assembler.PrefixCheck(imm);
                if (Prefix == "#")
                {
                    imm = Assembler.PrefixReplace(imm);
                    if (imm.Length == 1)
                    {
                        imm = imm.Insert(imm.Length - 1, "000");
                    }
                    if (imm.Length == 2)
                    {
                        imm = imm.Insert(imm.Length - 2, "00");
                    }
                    if (imm.Length == 3)
                    {
                        imm = imm.Insert(imm.Length - 3, "0");
                    }
                    // DecimalToNegatedHex, BinaryToNegatedHex and NegateHex each return hex digit
                    // text, because ConvertHexToBitArray reads their result.
                    imm = Assembler.DecimalToNegatedHex(imm);
                    x23 = Assembler.Append(currfunct, crs5);
                    xrd5 = Assembler.Append(x23, crt5);
                    concat = Assembler.Append(xrd5, Assembler.ConvertHexToBitArray(imm));
                    MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(concat), 0, 4);
                }

                if (Prefix == "%")
                {
                    imm = Assembler.PrefixReplace(imm);
                    if (imm.Length == 1)
                    {
                        imm = imm.Insert(imm.Length - 1, "000");
                    }
                    if (imm.Length == 2)
                    {
                        imm = imm.Insert(imm.Length - 2, "00");
                    }
                    if (imm.Length == 3)
                    {
                        imm = imm.Insert(imm.Length - 3, "0");
                    }
                    // Binary text padded to four digits is converted and negated in one step by
                    // BinaryToNegatedHex.
                    imm = Assembler.BinaryToNegatedHex(imm);
                    x23 = Assembler.Append(currfunct, crs5);
                    xrd5 = Assembler.Append(x23, crt5);
                    concat = Assembler.Append(xrd5, Assembler.ConvertHexToBitArray(imm));
                    MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(concat), 0, 4);
                }

                if (Prefix == "0x" || Prefix == "$")
                {
                    imm = Assembler.PrefixReplace(imm);
                    if (imm.Length == 1)
                    {
                        imm = imm.Insert(imm.Length - 1, "000");
                    }
                    if (imm.Length == 2)
                    {
                        imm = imm.Insert(imm.Length - 2, "00");
                    }
                    if (imm.Length == 3)
                    {
                        imm = imm.Insert(imm.Length - 3, "0");
                    }
                    // This hex branch pads to four digits but, unlike the other visitors, does not
                    // cut longer text to its last four digits before NegateHex.
                    imm = Assembler.NegateHex(imm);
                    x23 = Assembler.Append(currfunct, crs5);
                    xrd5 = Assembler.Append(x23, crt5);
                    concat = Assembler.Append(xrd5, Assembler.ConvertHexToBitArray(imm));
                    MIPSAssemblyVisitor.prg.fs.Write(Assembler.ToByteArray(concat), 0, 4);
                }
            }

            // One base call serves all three branches as well as the flagged-error case.
            return base.VisitSubiTypeInstruction(context);
        }
    }
}
