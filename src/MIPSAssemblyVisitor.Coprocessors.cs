/*
 * Turns parsed jump-and-link-register, floating-point, vector and TLB instructions into 32-bit
 * machine words and writes each to the output stream prg.fs. Each visit method reads its operand
 * texts from the parse context and upper-cases most of them. It returns without writing when
 * Debugger.IsErrorAvailable is set. Otherwise it fills fixed-width BitArrays for the fields, using
 * the Instruction helpers for opcodes, functions, formats and registers, joins them with
 * Assembler.Append in field order and writes the bytes from Assembler.ToByteArray. The branch
 * forms compute their offsets from prg.fs.Position, so the stream position stands for the address
 * of the word being emitted. Label and constant operands are found by walking the shared name
 * tables downward from the counters ln/lo and the listener's vn/vo.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Globalization;

namespace BelnoVia
{
    partial class MIPSAssemblyVisitor : MIPSAssemblyBaseVisitor<long>
    {
        /// <summary>
        /// Builds the register jump-and-link word from six fields appended in this order: six zero
        /// bits in the opcode slot, rs(5), five zero bits, rd(5), five more zero bits and the
        /// function(6). That is 6+5+5+5+5+6 = 32. Only the function field depends on the mnemonic.
        /// </summary>
        public override long VisitJALRTypeInstruction(MIPSAssemblyParser.JALRTypeInstructionContext context)
        {
            string OpcodeJump = context.OPCODE_JTYPE3().GetText();
            string Rd = context.rd().GetText();
            string Rs = context.rs().GetText();
            OpcodeJump = OpcodeJump.ToUpper();
            Rs = Rs.ToUpper();
            Rd = Rd.ToUpper();
            // When an error has been flagged, no field is built and nothing is written, so the
            // output stream does not grow for this instruction; the method only goes on to the
            // base visit.
            if (Debugger.IsErrorAvailable == true)
                return base.VisitJALRTypeInstruction(context);
            BitArray function = new BitArray(6);
            BitArray rs = new BitArray(5);
            BitArray rd = new BitArray(5);
            // spacer1 fills both 5-bit zero slots, the one between rs and rd and the one after rd.
            // It is only read after being cleared, so both slots get zeros.
            BitArray spacer1 = new BitArray(5);
            // A new BitArray starts with every bit false, so spacer2 supplies the six zero bits in
            // the opcode position without a SetAll call.
            BitArray spacer2 = new BitArray(6);
            BitArray part1 = new BitArray(11);
            BitArray part2 = new BitArray(16);
            BitArray part3 = new BitArray(21);
            BitArray part4 = new BitArray(26);
            BitArray instruction = new BitArray(32);
            spacer1.SetAll(false);
            Instruction.CurrFunct(function, OpcodeJump);
            Instruction.CheckReg(rs, Rs);
            Instruction.CheckReg(rd, Rd);
            // The chain grows the word field by field, 6+5 = 11 bits, then 16, 21, 26 and finally
            // 32. These match the sizes declared for part1 to part4 and instruction.
            part1 = Assembler.Append(spacer2, rs);
            part2 = Assembler.Append(part1, spacer1);
            part3 = Assembler.Append(part2, rd);
            part4 = Assembler.Append(part3, spacer1);
            instruction = Assembler.Append(part4, function);
            // The 32-bit word is written as four bytes at the stream's current position, which
            // then moves on by 4. This position is what the branch forms read as the address of
            // their own word.
            prg.fs.Write(Assembler.ToByteArray(instruction), 0, 4);
            return base.VisitJALRTypeInstruction(context);
        }

        /// <summary>
        /// Encodes a three-register floating-point operation as opcode(6), format(5), ft(5), fs(5),
        /// fd(5) and funct(6), which is 6+5+5+5+5+6 = 32. Opcode, format and funct are all chosen
        /// from the one mnemonic text, while each register field comes from its own operand.
        /// </summary>
        public override long VisitFRTypeInstruction(MIPSAssemblyParser.FRTypeInstructionContext context)
        {
            String opcodeText = context.OPCODE_FRTYPE().GetText();
            String fdText = context.fd().GetText();
            String fsText = context.fs().GetText();
            String ftText = context.ft().GetText();
            if (Debugger.IsErrorAvailable == true)
                return base.VisitFRTypeInstruction(context);
            opcodeText = opcodeText.ToUpper();
            fdText = fdText.ToUpper();
            fsText = fsText.ToUpper();
            ftText = ftText.ToUpper();
            BitArray opcode = new BitArray(6);
            BitArray fsReg = new BitArray(5);
            BitArray ftReg = new BitArray(5);
            BitArray fdReg = new BitArray(5);
            BitArray funct = new BitArray(6);
            BitArray format = new BitArray(5);
            BitArray part1 = new BitArray(11);
            BitArray part2 = new BitArray(16);
            BitArray part3 = new BitArray(21);
            BitArray part4 = new BitArray(26);
            BitArray instruction = new BitArray(32);

            Instruction.CurrFloatInstr(opcode, opcodeText);
            Instruction.CheckReg(fsReg, fsText);
            Instruction.CheckReg(ftReg, ftText);
            Instruction.CheckReg(fdReg, fdText);
            Instruction.CheckFormat(format, opcodeText);
            Instruction.CurrFloatFunct(funct, opcodeText);

            // ft is appended before fs, and fd comes last just before funct. Reordering these
            // Append steps would change which operand each field holds.
            part1 = Assembler.Append(opcode, format);
            part2 = Assembler.Append(part1, ftReg);
            part3 = Assembler.Append(part2, fsReg);
            part4 = Assembler.Append(part3, fdReg);
            instruction = Assembler.Append(part4, funct);
            prg.fs.Write(Assembler.ToByteArray(instruction), 0, 4);
            return base.VisitFRTypeInstruction(context);
        }

        /// <summary>
        /// The two-register form of the same layout. The ft slot is filled with the five zero bits
        /// of spacer1, so the word is opcode, format, 0, fs, fd and funct.
        /// </summary>
        public override long VisitFRTypeInstruction2(MIPSAssemblyParser.FRTypeInstruction2Context context)
        {
            String opcodeText = context.OPCODE_FRTYPE2().GetText();
            String fdText = context.fd().GetText();
            String fsText = context.fs().GetText();
            opcodeText = opcodeText.ToUpper();
            fdText = fdText.ToUpper();
            fsText = fsText.ToUpper();
            if (Debugger.IsErrorAvailable == true)
                return base.VisitFRTypeInstruction2(context);
            BitArray opcode = new BitArray(6);
            BitArray fsReg = new BitArray(5);
            BitArray fdReg = new BitArray(5);
            BitArray funct = new BitArray(6);
            BitArray format = new BitArray(5);
            BitArray spacer1 = new BitArray(5);
            BitArray part1 = new BitArray(11);
            BitArray part2 = new BitArray(16);
            BitArray part3 = new BitArray(21);
            BitArray part4 = new BitArray(26);
            BitArray instruction = new BitArray(32);

            spacer1.SetAll(false);

            Instruction.CurrFloatInstr(opcode, opcodeText);
            Instruction.CheckReg(fsReg, fsText);
            Instruction.CheckReg(fdReg, fdText);
            Instruction.CheckFormat(format, opcodeText);
            Instruction.CurrFloatFunct(funct, opcodeText);

            part1 = Assembler.Append(opcode, format);
            part2 = Assembler.Append(part1, spacer1);
            part3 = Assembler.Append(part2, fsReg);
            part4 = Assembler.Append(part3, fdReg);
            instruction = Assembler.Append(part4, funct);
            prg.fs.Write(Assembler.ToByteArray(instruction), 0, 4);
            return base.VisitFRTypeInstruction2(context);
        }

        /// <summary>
        /// Encodes a floating-point conditional branch whose target is a literal address. The upper
        /// 16 bits are opcode(6), a 5-bit field with index 1 set, three zero bits, nd(1) and tf(1).
        /// The lower 16 bits are the signed word offset to the target.
        /// </summary>
        public override long VisitFBTypeInstruction(MIPSAssemblyParser.FBTypeInstructionContext context)
        {
            String opcodeText = context.OPCODE_FBTYPE().GetText();
            String offsetText = context.branchoffset().GetText();
            // The offset text goes through PrefixReplace before the error check. No prefix is
            // inspected here, so whatever is left always goes to HexLiteral2signed below.
            offsetText = Assembler.PrefixReplace(offsetText);
            if (Debugger.IsErrorAvailable == true)
                return base.VisitFBTypeInstruction(context);
            // These seven checks left-pad the text with zeros to eight characters. Each Insert
            // lands at index Length - n, which is 0 when Length is n. For example "40" has length
            // 2, gets "000000" in front and becomes "00000040". It is now 8 long, so no later
            // check matches. Texts of eight or more characters are left as they are.
            if (offsetText.Length == 1)
            {
                offsetText = offsetText.Insert(offsetText.Length - 1, "0000000");
            }
            if (offsetText.Length == 2)
            {
                offsetText = offsetText.Insert(offsetText.Length - 2, "000000");
            }
            if (offsetText.Length == 3)
            {
                offsetText = offsetText.Insert(offsetText.Length - 3, "00000");
            }
            if (offsetText.Length == 4)
            {
                offsetText = offsetText.Insert(offsetText.Length - 4, "0000");
            }
            if (offsetText.Length == 5)
            {
                offsetText = offsetText.Insert(offsetText.Length - 5, "000");
            }
            if (offsetText.Length == 6)
            {
                offsetText = offsetText.Insert(offsetText.Length - 6, "00");
            }
            if (offsetText.Length == 7)
            {
                offsetText = offsetText.Insert(offsetText.Length - 7, "0");
            }
            opcodeText = opcodeText.ToUpper();
            BitArray tf = new BitArray(1);
            BitArray nd = new BitArray(1);
            BitArray spacer1 = new BitArray(3);
            BitArray spacer2 = new BitArray(5);
            BitArray opcode = new BitArray(6);

            BitArray part1 = new BitArray(11);
            BitArray part2 = new BitArray(14);
            BitArray part3 = new BitArray(15);
            BitArray part4 = new BitArray(16);

            Instruction.CurrFloatInstr(opcode, opcodeText);
            Instruction.CurrFloatNd(nd, opcodeText);
            Instruction.CurrFloatTf(tf, opcodeText);

            // spacer2 is cleared and then only its index 1 is set. spacer1 gives the three zero
            // bits between that field and nd.
            spacer2.SetAll(false);
            spacer2.Set(1, true);
            spacer1.SetAll(false);


            // The stream position is taken as the address of this branch word, since every earlier
            // word was written to the same stream.
            long position = prg.fs.Position;
            long target = Assembler.HexLiteral2signed(offsetText);


            // The offset counts words from the word after the branch. With position 0x100 and
            // target 0x120 it is (0x120 - 0x104) / 4 = 7. With position 0x110 and target 0x100 it
            // is (0x100 - 0x114) / 4 = -5. Integer division truncates toward zero, so a target
            // that is not a multiple of four away from position + 4 loses the remainder.
            long branchOffset = ((target - (position + 4)) / 4);

            // BitConverter.GetBytes returns the eight bytes of the long in host byte order. On a
            // little-endian host, bytes 0 and 1 hold its low 16 bits, so an offset outside the
            // signed 16-bit range is cut to those bits, and -5 gives 0xFFFB.
            byte[] offsetBytes = BitConverter.GetBytes(branchOffset);

            part1 = Assembler.Append(opcode, spacer2);
            part2 = Assembler.Append(part1, spacer1);
            part3 = Assembler.Append(part2, nd);
            part4 = Assembler.Append(part3, tf);
            // Only two bytes of the 16-bit upper half are written. The offset bytes then fill the
            // other half of the 4-byte word.
            prg.fs.Write(Assembler.ToByteArray(part4), 0, 2);
            // Byte 1 goes before byte 0, so on a little-endian host the offset is written high
            // byte first: 0xFF then 0xFB for -5.
            prg.fs.WriteByte(offsetBytes[1]);
            prg.fs.WriteByte(offsetBytes[0]);
            part1.SetAll(false);
            return base.VisitFBTypeInstruction(context);
        }

        /// <summary>
        /// Encodes the same branch word as the literal form, but takes the target from LabelOffset
        /// at the index where LabelName equals the operand text.
        /// </summary>
        public override long VisitFBTypeInstructionLabel(MIPSAssemblyParser.FBTypeInstructionLabelContext context)
        {
            String opcodeText = context.OPCODE_FBTYPE().GetText();
            String labelText = context.labelname().GetText();
            if (Debugger.IsErrorAvailable == true)
                return base.VisitFBTypeInstructionLabel(context);
            opcodeText = opcodeText.ToUpper();
            // This searches backward from the current ln for the entry whose name matches the
            // label text. ln and lo are saved first and restored after the word is written.
            int savedLn = ln;
            int savedLo = lo;
            // When ln is 0 the name comparison is skipped and entry 0 is used, whatever its name.
            // Otherwise the first match at or below ln wins, so a name defined more than once
            // resolves to its latest entry up to ln.
            if (ln != 0)
            {
                while (LabelName[ln] != labelText) { ln -= 1; }
            }
            // lo is stepped down one at a time until it equals ln, so LabelOffset is read at the
            // same index where the name matched. This needs lo to start at or above ln.
            while (lo != ln)
            {
                lo -= 1;
            }
            BitArray tf = new BitArray(1);
            BitArray nd = new BitArray(1);
            BitArray spacer1 = new BitArray(3);
            BitArray spacer2 = new BitArray(5);
            BitArray opcode = new BitArray(6);

            BitArray part1 = new BitArray(11);
            BitArray part2 = new BitArray(14);
            BitArray part3 = new BitArray(15);
            BitArray part4 = new BitArray(16);

            Instruction.CurrFloatInstr(opcode, opcodeText);
            Instruction.CurrFloatNd(nd, opcodeText);
            Instruction.CurrFloatTf(tf, opcodeText);

            spacer2.SetAll(false);
            spacer2.Set(1, true);
            spacer1.SetAll(false);


            // The offset arithmetic, the byte order and the cut to 16 bits are the same as in
            // VisitFBTypeInstruction. For example, a label at 0x40 branched to from position 0x80
            // gives (0x40 - 0x84) / 4 = -17.
            long position = prg.fs.Position;
            long target = LabelOffset[lo];

            long branchOffset = ((target - (position + 4)) / 4);

            byte[] offsetBytes = BitConverter.GetBytes(branchOffset);

            part1 = Assembler.Append(opcode, spacer2);
            part2 = Assembler.Append(part1, spacer1);
            part3 = Assembler.Append(part2, nd);
            part4 = Assembler.Append(part3, tf);
            prg.fs.Write(Assembler.ToByteArray(part4), 0, 2);
            prg.fs.WriteByte(offsetBytes[1]);
            prg.fs.WriteByte(offsetBytes[0]);
            part1.SetAll(false);
            ln = savedLn;
            lo = savedLo;
            return base.VisitFBTypeInstructionLabel(context);
        }

        /// <summary>
        /// Encodes a floating-point compare as opcode(6), format(5), ft(5), fs(5), a 3-bit
        /// condition field of zeros, two zero bits, two set bits and the 4-bit condition from the
        /// mnemonic. That is 6+5+5+5+3+2+2+4 = 32.
        /// </summary>
        public override long VisitFConTypeInstruction(MIPSAssemblyParser.FConTypeInstructionContext context)
        {
            String opcodeText = context.OPCODE_CONTYPE().GetText();
            String fsText = context.fs().GetText();
            String ftText = context.ft().GetText();
            opcodeText = opcodeText.ToUpper();
            fsText = fsText.ToUpper();
            ftText = ftText.ToUpper();
            if (Debugger.IsErrorAvailable == true)
                return base.VisitFConTypeInstruction(context);
            BitArray tf = new BitArray(2);
            BitArray fs = new BitArray(5);
            BitArray ft = new BitArray(5);
            BitArray fcc = new BitArray(3);
            BitArray opcode = new BitArray(6);

            BitArray part1 = new BitArray(11);
            BitArray part2 = new BitArray(16);
            BitArray part3 = new BitArray(21);
            BitArray part4 = new BitArray(24);
            BitArray part5 = new BitArray(26);
            BitArray part6 = new BitArray(28);
            BitArray part7 = new BitArray(32);

            // fcc is always zero, so every compare encoded here names condition field 0. fc is
            // forced to both bits set, and the 2-bit tf is cleared.
            fcc.SetAll(false);
            BitArray fmt1 = new BitArray(5);
            BitArray fc = new BitArray(2);
            fc.SetAll(true);
            tf.SetAll(false);
            BitArray ConMnemon = new BitArray(4);

            // Format, opcode and the 4-bit condition are all picked from the mnemonic text, so the
            // mnemonic fixes every field except the two registers.
            Instruction.CheckFormat(fmt1, opcodeText);
            Instruction.CurrFloatInstr(opcode, opcodeText);
            Instruction.CurrConditionMnemonic(ConMnemon, opcodeText);
            Instruction.CheckReg(fs, fsText);
            Instruction.CheckReg(ft, ftText);

            part1 = Assembler.Append(opcode, fmt1);
            part2 = Assembler.Append(part1, ft);
            part3 = Assembler.Append(part2, fs);
            part4 = Assembler.Append(part3, fcc);
            part5 = Assembler.Append(part4, tf);
            part6 = Assembler.Append(part5, fc);
            part7 = Assembler.Append(part6, ConMnemon);
            prg.fs.Write(Assembler.ToByteArray(part7), 0, 4);
            part1.SetAll(false);
            part2.SetAll(false);
            part3.SetAll(false);
            part4.SetAll(false);
            part5.SetAll(false);
            part6.SetAll(false);
            part7.SetAll(false);
            opcode.SetAll(false);
            return base.VisitFConTypeInstruction(context);
        }

        /// <summary>
        /// Encodes a move between a general register and a floating-point register as opcode(6), a
        /// move code(5) chosen from the mnemonic, rt(5), fs(5) and 11 zero bits, which is
        /// 6+5+5+5+11 = 32. Unlike the other floating-point forms, there is no format or function
        /// field.
        /// </summary>
        public override long VisitFMovTypeInstruction(MIPSAssemblyParser.FMovTypeInstructionContext context)
        {
            String opcodeText = context.OPCODE_FMOVTYPE().GetText();
            String rtText = context.rt().GetText();
            String fsText = context.fs().GetText();
            opcodeText = opcodeText.ToUpper();
            rtText = rtText.ToUpper();
            fsText = fsText.ToUpper();
            if (Debugger.IsErrorAvailable == true)
                return base.VisitFMovTypeInstruction(context);
            BitArray mc1 = new BitArray(5);
            BitArray rt = new BitArray(5);
            BitArray fs = new BitArray(5);
            BitArray spacer1 = new BitArray(11);
            BitArray opcode = new BitArray(6);

            BitArray part1 = new BitArray(11);
            BitArray part2 = new BitArray(16);
            BitArray part3 = new BitArray(21);
            BitArray part4 = new BitArray(32);

            Instruction.CurrMove(mc1, opcodeText);
            Instruction.CurrFloatInstr(opcode, opcodeText);
            Instruction.CheckReg(rt, rtText);
            Instruction.CheckReg(fs, fsText);

            spacer1.SetAll(false);

            part1 = Assembler.Append(opcode, mc1);
            part2 = Assembler.Append(part1, rt);
            part3 = Assembler.Append(part2, fs);
            part4 = Assembler.Append(part3, spacer1);
            prg.fs.Write(Assembler.ToByteArray(part4), 0, 4);
            return base.VisitFMovTypeInstruction(context);
        }

        /// <summary>
        /// Encodes a vector operation without an element selector. The fields are opcode(6), one set
        /// bit, a 4-bit element field of zeros, vt, vs, vd and the 6-bit function. That is
        /// 6+1+4+5+5+5+6 = 32.
        /// </summary>
        public override long VisitVRTypeInstruction(MIPSAssemblyParser.VRTypeInstructionContext context)
        {
            String opcodeText = context.OPCODE_VR().GetText();
            String vsText = context.vs().GetText();
            String vtText = context.vt().GetText();
            String vdText = context.vd().GetText();
            opcodeText = opcodeText.ToUpper();
            vsText = vsText.ToUpper();
            vtText = vtText.ToUpper();
            vdText = vdText.ToUpper();
            if (Debugger.IsErrorAvailable == true)
                return base.VisitVRTypeInstruction(context);
            // co is the single set bit that follows the opcode. It is set explicitly because a new
            // BitArray starts all false.
            BitArray co = new BitArray(1);
            co.Set(0, true);
            BitArray opcode = new BitArray(6);
            BitArray vt = new BitArray(5);
            BitArray vs = new BitArray(5);
            BitArray vd = new BitArray(5);
            BitArray funct = new BitArray(6);
            BitArray spacer2 = new BitArray(4);
            spacer2.SetAll(false);

            BitArray part1 = new BitArray(7);
            BitArray part2 = new BitArray(11);
            BitArray part3 = new BitArray(16);
            BitArray part4 = new BitArray(21);
            BitArray part5 = new BitArray(26);
            BitArray part6 = new BitArray(32);

            // The function and the opcode both come from the mnemonic. Each of vd, vs and vt goes
            // through CheckVectorReg rather than CheckReg.
            Instruction.CurrVectorFunct(funct, opcodeText);
            Instruction.CurrVectorInstr(opcode, opcodeText);
            Instruction.CheckVectorReg(vd, vdText);
            Instruction.CheckVectorReg(vs, vsText);
            Instruction.CheckVectorReg(vt, vtText);

            // After opcode and co come the zero element field, then vt, vs and vd in that order.
            // The element form below differs only in filling those four bits.
            part1 = Assembler.Append(opcode, co);
            part2 = Assembler.Append(part1, spacer2);
            part3 = Assembler.Append(part2, vt);
            part4 = Assembler.Append(part3, vs);
            part5 = Assembler.Append(part4, vd);
            part6 = Assembler.Append(part5, funct);
            prg.fs.Write(Assembler.ToByteArray(part6), 0, 4);
            return base.VisitVRTypeInstruction(context);
        }

        /// <summary>
        /// Same layout as VisitVRTypeInstruction, except that the 4-bit field after co is filled by
        /// ElementSpecifier from the element text instead of zeros.
        /// </summary>
        public override long VisitVRTypeInstructionEl(MIPSAssemblyParser.VRTypeInstructionElContext context)
        {
            String opcodeText = context.OPCODE_VR().GetText();
            String vsText = context.vs().GetText();
            String vtText = context.vt().GetText();
            String vdText = context.vd().GetText();
            String elementText = context.ELEM().GetText();
            opcodeText = opcodeText.ToUpper();
            vsText = vsText.ToUpper();
            vtText = vtText.ToUpper();
            vdText = vdText.ToUpper();
            // The element text is lower-cased while the opcode and register texts are upper-cased,
            // so ElementSpecifier is given the lower-case spelling.
            elementText = elementText.ToLower();
            if (Debugger.IsErrorAvailable == true)
                return base.VisitVRTypeInstructionEl(context);
            BitArray co = new BitArray(1);
            co.Set(0, true);
            BitArray opcode = new BitArray(6);
            BitArray vt = new BitArray(5);
            BitArray vs = new BitArray(5);
            BitArray vd = new BitArray(5);
            BitArray funct = new BitArray(6);
            BitArray e1 = new BitArray(4);

            BitArray part1 = new BitArray(7);
            BitArray part2 = new BitArray(11);
            BitArray part3 = new BitArray(16);
            BitArray part4 = new BitArray(21);
            BitArray part5 = new BitArray(26);
            BitArray part6 = new BitArray(32);

            Instruction.CurrVectorFunct(funct, opcodeText);
            Instruction.CurrVectorInstr(opcode, opcodeText);
            Instruction.ElementSpecifier(e1, elementText);
            Instruction.CheckVectorReg(vd, vdText);
            Instruction.CheckVectorReg(vs, vsText);
            Instruction.CheckVectorReg(vt, vtText);

            part1 = Assembler.Append(opcode, co);
            part2 = Assembler.Append(part1, e1);
            part3 = Assembler.Append(part2, vt);
            part4 = Assembler.Append(part3, vs);
            part5 = Assembler.Append(part4, vd);
            part6 = Assembler.Append(part5, funct);
            prg.fs.Write(Assembler.ToByteArray(part6), 0, 4);
            return base.VisitVRTypeInstructionEl(context);
        }

        /// <summary>
        /// Encodes a move between a general register and a vector register. The fields are opcode(6),
        /// move code(5), rt(5), vs(5) and 11 zero bits.
        /// </summary>
        public override long VisitVMovTypeInstruction(MIPSAssemblyParser.VMovTypeInstructionContext context)
        {
            String opcodeText = context.OPCODE_VRMOV().GetText();
            String rtText = context.rt().GetText();
            String vsText = context.vs().GetText();
            opcodeText = opcodeText.ToUpper();
            rtText = rtText.ToUpper();
            vsText = vsText.ToUpper();
            if (Debugger.IsErrorAvailable == true)
                return base.VisitVMovTypeInstruction(context);
            BitArray opcode = new BitArray(6);
            BitArray rt = new BitArray(5);
            BitArray vs = new BitArray(5);
            BitArray spacer = new BitArray(11);
            spacer.SetAll(false);
            BitArray MoveSpecifier = new BitArray(5);

            BitArray part1 = new BitArray(11);
            BitArray part2 = new BitArray(16);
            BitArray part3 = new BitArray(21);
            BitArray part4 = new BitArray(32);

            // Only vs goes through CheckVectorReg; rt is a general register and uses CheckReg. The
            // move code comes from the mnemonic through the same CurrMove used by the
            // floating-point move.
            Instruction.CurrVectorInstr(opcode, opcodeText);
            Instruction.CurrMove(MoveSpecifier, opcodeText);
            Instruction.CheckVectorReg(vs, vsText);
            Instruction.CheckReg(rt, rtText);

            part1 = Assembler.Append(opcode, MoveSpecifier);
            part2 = Assembler.Append(part1, rt);
            part3 = Assembler.Append(part2, vs);
            part4 = Assembler.Append(part3, spacer);
            prg.fs.Write(Assembler.ToByteArray(part4), 0, 4);
            return base.VisitVMovTypeInstruction(context);
        }

        /// <summary>
        /// This is the element form of the vector move. The trailing 11 bits split into the 4-bit
        /// element number (0 to 15) and 7 zero bits.
        /// </summary>
        public override long VisitVMovTypeInstructionEl(MIPSAssemblyParser.VMovTypeInstructionElContext context)
        {
            String opcodeText = context.OPCODE_VRMOV().GetText();
            String rtText = context.rt().GetText();
            String vsText = context.vs().GetText();
            String elementText = context.ELEM().GetText();
            opcodeText = opcodeText.ToUpper();
            rtText = rtText.ToUpper();
            vsText = vsText.ToUpper();
            if (Debugger.IsErrorAvailable == true)
                return base.VisitVMovTypeInstructionEl(context);
            BitArray opcode = new BitArray(6);
            BitArray rt = new BitArray(5);
            BitArray vs = new BitArray(5);
            BitArray spacer = new BitArray(7);
            spacer.SetAll(false);
            BitArray MoveSpecifier = new BitArray(5);
            BitArray ElementSpec = new BitArray(4);

            BitArray part1 = new BitArray(11);
            BitArray part2 = new BitArray(16);
            BitArray part3 = new BitArray(21);
            BitArray part4 = new BitArray(25);
            BitArray part5 = new BitArray(32);

            Instruction.CurrVectorInstr(opcode, opcodeText);
            Instruction.CurrMove(MoveSpecifier, opcodeText);
            Instruction.CheckVectorReg(vs, vsText);
            Instruction.CheckReg(rt, rtText);
            // The element text keeps its original case, unlike in VisitVRTypeInstructionEl, and is
            // mapped by ElemNoScalarMode rather than ElementSpecifier.
            Instruction.ElemNoScalarMode(ElementSpec, elementText);

            part1 = Assembler.Append(opcode, MoveSpecifier);
            part2 = Assembler.Append(part1, rt);
            part3 = Assembler.Append(part2, vs);
            // The widths run 11, 16 and 21, then 25 after the element and 32 after the seven zero
            // bits. The element and spacer together fill the same 11 bits that are all zero in
            // VisitVMovTypeInstruction.
            part4 = Assembler.Append(part3, ElementSpec);
            part5 = Assembler.Append(part4, spacer);
            prg.fs.Write(Assembler.ToByteArray(part5), 0, 4);
            return base.VisitVMovTypeInstructionEl(context);
        }

        /// <summary>
        /// Encodes a vector load or store. The fields are opcode(6), base(5), vt(5), spec(5),
        /// element(4) with every bit zero here, and a 7-bit offset, for 32 bits in total. It is
        /// the element form's word with element 0.
        /// </summary>
        public override long VisitVLoadStoreInstruction(MIPSAssemblyParser.VLoadStoreInstructionContext context)
        {
            // The error check happens inside VLoadStoreWord, so this method always calls it, and
            // that call writes nothing when an error is flagged.
            VLoadStoreWord(context.OPCODE_LOADSTORE().GetText(), context.vt().GetText(), "0",
                context.imm().GetText(), context.@base().GetText());
            return base.VisitVLoadStoreInstruction(context);
        }

        public override long VisitVLoadStoreInstructionEl(MIPSAssemblyParser.VLoadStoreInstructionElContext context)
        {
            // Only the element text differs from the plain form. The ELEM token is passed as
            // written, and VLoadStoreWord does not change its case.
            VLoadStoreWord(context.OPCODE_LOADSTORE().GetText(), context.vt().GetText(), context.ELEM().GetText(),
                context.imm().GetText(), context.@base().GetText());
            return base.VisitVLoadStoreInstructionEl(context);
        }

        /// <summary>
        /// Writes the word of the element form from its operand texts, the offset text with its
        /// prefix. The @NAME forms pass the constant's value text, and the one without an element
        /// passes element "0".
        /// </summary>
        private void VLoadStoreWord(String opcodeText, String vtText, String elementText, String immText, String baseText)
        {
            opcodeText = opcodeText.ToUpper();
            vtText = vtText.ToUpper();
            baseText = baseText.ToUpper();
            // When an error is flagged, this returns before any field is built, so no word is
            // written. The callers still go on to their base visit.
            if (Debugger.IsErrorAvailable == true)
                return;
            BitArray opcode = new BitArray(6);
            BitArray base2 = new BitArray(5);
            BitArray vt = new BitArray(5);
            BitArray spec = new BitArray(5);
            BitArray element = new BitArray(4);
            BitArray offset = new BitArray(7);

            BitArray part1 = new BitArray(11);
            BitArray part2 = new BitArray(16);
            BitArray part3 = new BitArray(21);
            BitArray part4 = new BitArray(25);
            BitArray part5 = new BitArray(32);

            Instruction.CurrVectorInstr(opcode, opcodeText);
            Instruction.CheckReg(base2, baseText);
            Instruction.CheckVectorReg(vt, vtText);
            // spec is chosen from the mnemonic through CurrRSPLoad. base is checked as a general
            // register with CheckReg, while vt goes through CheckVectorReg.
            Instruction.CurrRSPLoad(spec, opcodeText);
            Instruction.ElemNoScalarMode(element, elementText);
            // PrefixCheck's result is stored in the class field Prefix, which keeps the last
            // prefix seen after this call. One of the three branches below runs for "#", "%", "0x"
            // or "$". Any other prefix matches none of them, so no word is written and the stream
            // position does not advance.
            Prefix = Assembler.PrefixCheck(immText);
            if (Prefix == "#")
            {
                immText = Assembler.PrefixReplace(immText);
                // The digit text is left-padded with zeros to three characters: "8" becomes "008"
                // and "12" becomes "012". Text of three or more characters is unchanged. The other
                // two branches pad the same way.
                if (immText.Length == 1)
                {
                    immText = immText.Insert(immText.Length - 1, "00");
                }
                if (immText.Length == 2)
                {
                    immText = immText.Insert(immText.Length - 2, "0");
                }
                // As in the plain form, the "#" text is converted by DecimalToHex before being parsed
                // as hex.
                immText = Assembler.DecimalToHex(immText);
                // UInt32.Parse with HexNumber accepts only bare hex digits. It throws
                // FormatException for any other character and OverflowException for a value above
                // 32 bits.
                UInt32 value = UInt32.Parse(immText, NumberStyles.HexNumber);
                // VectorOffset is given the mnemonic along with the parsed value and fills the
                // 7-bit offset field. The word is then appended as opcode, base, vt, spec, element
                // and offset.
                Instruction.VectorOffset(offset, opcodeText, value);
                part1 = Assembler.Append(opcode, base2);
                part2 = Assembler.Append(part1, vt);
                part3 = Assembler.Append(part2, spec);
                part4 = Assembler.Append(part3, element);
                part5 = Assembler.Append(part4, offset);
                prg.fs.Write(Assembler.ToByteArray(part5), 0, 4);
            }
            if (Prefix == "%")
            {
                immText = Assembler.PrefixReplace(immText);
                if (immText.Length == 1)
                {
                    immText = immText.Insert(immText.Length - 1, "00");
                }
                if (immText.Length == 2)
                {
                    immText = immText.Insert(immText.Length - 2, "0");
                }
                // The "%" text is converted by BinaryToHex before the hex parse.
                immText = Assembler.BinaryToHex(immText);
                UInt32 value = UInt32.Parse(immText, NumberStyles.HexNumber);
                Instruction.VectorOffset(offset, opcodeText, value);
                part1 = Assembler.Append(opcode, base2);
                part2 = Assembler.Append(part1, vt);
                part3 = Assembler.Append(part2, spec);
                part4 = Assembler.Append(part3, element);
                part5 = Assembler.Append(part4, offset);
                prg.fs.Write(Assembler.ToByteArray(part5), 0, 4);
            }
            // Both "0x" and "$" mark hex, so the padded digits go straight to the hex parse with
            // no conversion step.
            if (Prefix == "0x" || Prefix == "$")
            {
                immText = Assembler.PrefixReplace(immText);
                if (immText.Length == 1)
                {
                    immText = immText.Insert(immText.Length - 1, "00");
                }
                if (immText.Length == 2)
                {
                    immText = immText.Insert(immText.Length - 2, "0");
                }
                UInt32 value = UInt32.Parse(immText, NumberStyles.HexNumber);
                Instruction.VectorOffset(offset, opcodeText, value);
                part1 = Assembler.Append(opcode, base2);
                part2 = Assembler.Append(part1, vt);
                part3 = Assembler.Append(part2, spec);
                part4 = Assembler.Append(part3, element);
                part5 = Assembler.Append(part4, offset);
                prg.fs.Write(Assembler.ToByteArray(part5), 0, 4);
            }
        }

        /// <summary>
        /// The vector load or store with a constant as its offset, encoded as the element form with
        /// element 0 and the constant's value text.
        /// </summary>
        public override long VisitVLoadStoreInstructionVariable(MIPSAssemblyParser.VLoadStoreInstructionVariableContext context)
        {
            // Checking the error flag first keeps ConstantText's table walk from running, because
            // the arguments would otherwise be evaluated before VLoadStoreWord's own check.
            if (Debugger.IsErrorAvailable == false)
                VLoadStoreWord(context.OPCODE_LOADSTORE().GetText(), context.vt().GetText(), "0",
                    ConstantText(context.varname().GetText()), context.@base().GetText());
            return base.VisitVLoadStoreInstructionVariable(context);
        }

        /// <summary>
        /// The element form of the vector load or store with a constant as its offset.
        /// </summary>
        public override long VisitVLoadStoreInstructionElVariable(MIPSAssemblyParser.VLoadStoreInstructionElVariableContext context)
        {
            // As in the plain constant form, the lookup runs only when no error is flagged. The
            // element text is passed through unchanged.
            if (Debugger.IsErrorAvailable == false)
                VLoadStoreWord(context.OPCODE_LOADSTORE().GetText(), context.vt().GetText(), context.ELEM().GetText(),
                    ConstantText(context.varname().GetText()), context.@base().GetText());
            return base.VisitVLoadStoreInstructionElVariable(context);
        }

        /// <summary>
        /// The value text, prefix included, of the latest constant with this name, found by the
        /// same downward walk as the other variable forms.
        /// </summary>
        private static string ConstantText(string name)
        {
            // Each call first writes the listener's current vn and vo into this class's vn and vo,
            // so one lookup does not move the starting point of the next.
            vn = MIPSAssemblyListener.vn;
            vo = MIPSAssemblyListener.vo;
            // There is no zero guard like the one on ln, so entry vn itself is compared first, and
            // the walk goes down from there until the name matches.
            while (VariableName[vn] != name)
            {
                vn--;
            }
            // vo is then brought down to vn so that VariableValue is read at the matched index,
            // which needs vo to start at or above vn. For example, with vn at 5 and the name at
            // entry 3, vn stops at 3 and vo steps down to 3.
            while (vo != vn)
            {
                vo--;
            }
            return VariableValue[vo];
        }

        /// <summary>
        /// Encodes a TLB operation or eret. The fields are the COP0 opcode(6), the CO bit, 19 zero
        /// bits and the function(6), for 32 bits in total.
        /// </summary>
        public override long VisitTLBType(MIPSAssemblyParser.TLBTypeContext context)
        {
            String opcodeText = context.OPCODE_TLB().GetText();
            opcodeText = opcodeText.ToUpper();
            if (Debugger.IsErrorAvailable == true)
                return base.VisitTLBType(context);
            BitArray opcode = new BitArray(6);
            BitArray co = new BitArray(1);
            // co is the one set bit after the opcode. The 19-bit spacer stays as created, all
            // false, and fills the gap up to the function.
            co.Set(0, true);
            BitArray spacer = new BitArray(19);
            BitArray funct = new BitArray(6);

            // Both the COP0 opcode and the function are chosen from the mnemonic text alone; no
            // other operand is read for these instructions.
            Instruction.CurrCop0Instr(opcode, opcodeText);
            Instruction.CurrTLBFunct(funct, opcodeText);

            BitArray part1 = Assembler.Append(opcode, co);
            BitArray part2 = Assembler.Append(part1, spacer);
            BitArray part3 = Assembler.Append(part2, funct);
            prg.fs.Write(Assembler.ToByteArray(part3), 0, 4);
            return base.VisitTLBType(context);
        }

        /// <summary>
        /// Encodes mfc0 or mtc0. The fields are the COP0 opcode(6), move code(5), the general
        /// register rt(5), the COP0 register rd(5) and 11 zero bits.
        /// </summary>
        public override long VisitTLBMovType(MIPSAssemblyParser.TLBMovTypeContext context)
        {
            String opcodeText = context.OPCODE_TLBMOV().GetText();
            // The general register is read from the rd rule and the COP0 register from the ts
            // rule. The local names rtText and rdText follow their field positions in the word,
            // not the rule names.
            String rtText = context.rd().GetText();
            String rdText = context.ts().GetText();
            opcodeText = opcodeText.ToUpper();
            rtText = rtText.ToUpper();
            rdText = rdText.ToUpper();
            if (Debugger.IsErrorAvailable == true)
                return base.VisitTLBMovType(context);
            BitArray opcode = new BitArray(6);
            BitArray move = new BitArray(5);
            BitArray rt = new BitArray(5);
            BitArray rd = new BitArray(5);
            // A new BitArray is all false, so the 11-bit spacer needs no SetAll to give the
            // trailing zeros. The widths run 11, 16 and 21, then 32.
            BitArray spacer = new BitArray(11);

            Instruction.CurrCop0Instr(opcode, opcodeText);
            Instruction.CurrMove(move, opcodeText);
            Instruction.CheckReg(rt, rtText);
            // rd fills the COP0 register field, so it goes through CheckCop0Reg, while rt goes
            // through CheckReg as a general register.
            Instruction.CheckCop0Reg(rd, rdText);

            BitArray part1 = Assembler.Append(opcode, move);
            BitArray part2 = Assembler.Append(part1, rt);
            BitArray part3 = Assembler.Append(part2, rd);
            BitArray part4 = Assembler.Append(part3, spacer);
            prg.fs.Write(Assembler.ToByteArray(part4), 0, 4);
            return base.VisitTLBMovType(context);
        }
    }
}
