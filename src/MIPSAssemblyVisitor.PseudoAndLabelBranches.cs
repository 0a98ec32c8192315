using System;
using System.Collections;
using System.Linq;
using System.Text;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;

namespace BelnoVia
{
    partial class MIPSAssemblyVisitor : MIPSAssemblyBaseVisitor<long>
    {
        #region BTypeInstructionRules 6
        /// <summary>
        /// Expands BGTI, BLEI, BGEI and BLTI with a numeric target into a compare word followed by
        /// a branch word. BGEI and BLTI also write a second 16-bit word between the two. Each word
        /// is built as 6 + 5 + 5 + 16 = 32 bits with Assembler.Append and written through prg.fs.
        /// </summary>
        public override long VisitBTypeInstruction6([NotNull] MIPSAssemblyParser.BTypeInstruction6Context context)
        {
            string OPCODE = context.OPCODE_BTYPE6().GetText();
            string Rs = context.rs().GetText();
            string Rd = context.rd().GetText();
            string Immediate = context.imm().GetText();
            string branchlabel = context.branchoffset().GetText();
            // The stream position is read before anything is written, so curr_instr is the byte
            // address of the first word of this expansion. The branch offset further down is
            // measured from this address.
            long curr_instr = prg.fs.Position;
            // For case-insensitive comparison
            OPCODE = OPCODE.ToUpper();
            Rs = Rs.ToUpper();
            Rd = Rd.ToUpper();

            // If the IsErrorAvailable is true, then don't allow for this instruction to be parsed further
            // This is done to prevent it from throwing an exception since this instruction has some error
            if (Debugger.IsErrorAvailable)
                return base.VisitBTypeInstruction6(context);

            
            // Prepend 0's to the branch label if need be
            // First apply the prefix replacement to get rid of the first few digits
            branchlabel = Assembler.PrefixReplace(branchlabel);
            // Prepend 0's to the branch label if it is shorter than what it should be (8 digits)
            if (branchlabel.Length == 1)
                branchlabel = branchlabel.Insert(branchlabel.Length - 1, "0000000");
            // Each check sees the result of the one above it, but only one of them can match:
            // padding always brings the length to 8, and no later check tests for 8. Because
            // Length - n is always 0 here, every Insert puts the zeros at the front. A target
            // already 8 or more digits long passes through unchanged.
            if (branchlabel.Length == 2)
                branchlabel = branchlabel.Insert(branchlabel.Length - 2, "000000");
            if (branchlabel.Length == 3)
                branchlabel = branchlabel.Insert(branchlabel.Length - 3, "00000");
            if (branchlabel.Length == 4)
                branchlabel = branchlabel.Insert(branchlabel.Length - 4, "0000");
            if (branchlabel.Length == 5)
                branchlabel = branchlabel.Insert(branchlabel.Length - 5, "000");
            if (branchlabel.Length == 6)
                branchlabel = branchlabel.Insert(branchlabel.Length - 6, "00");
            if (branchlabel.Length == 7)
                branchlabel = branchlabel.Insert(branchlabel.Length - 7, "0");


            // These widths match the running total after each Append: 6-bit opcode, then 11, 16,
            // 21 and 26 bits as 5-bit fields are added. A 16-bit immediate then completes a 32-bit
            // word.
            BitArray BRelArg1 = new BitArray(11);
            BitArray BRelArg2 = new BitArray(16);
            BitArray BRelArg3 = new BitArray(21);
            BitArray BRelArg4 = new BitArray(26);
            BitArray BInstrArg1 = new BitArray(5);
            BitArray BInstrArg2 = new BitArray(5);
            BInstrArg1.SetAll(false);
            BitArray Pseudo = new BitArray(6);
            BitArray RsBits = new BitArray(5);
            BitArray Temp = new BitArray(5);
            BitArray Rd_ = new BitArray(5);
            BitArray Offset = new BitArray(6);

            // Either set Pseudo to BGTI code or BLEI code
            Instruction.PseudoInstrLIArg1(Pseudo, OPCODE);
            Instruction.CheckReg(Rd_, Rd);
            Instruction.CheckReg(RsBits, Rs);
            // The target is an absolute byte address. The offset is counted in words from
            // curr_instr + 8, which is the address just past the first emitted word plus the
            // branch word itself. For example, a target of 0x40 with curr_instr at 0x20 gives
            // (0x40 - 0x28) / 4 = 6. Integer division truncates toward zero, so an unaligned
            // distance loses its remainder.
            long offset = Assembler.HexLiteral2signed(branchlabel);
            long true_offset = ((offset - (curr_instr + (OPCODE == "BGEI" || OPCODE == "BLTI" ? 12 : 8))) / 4);
            // BitConverter.GetBytes returns the long in the machine's byte order, which is
            // little-endian on the platforms .NET runs on. Element 0 is therefore the
            // lowest byte, and this fact is relied on where the offset is written.
            byte[] offset_bytes = BitConverter.GetBytes(true_offset);
            // Check if there is a prefix on the immediate value 


            // The first few preceeding bits of the immediate value will determine the base
            Prefix = Assembler.PrefixCheck(Immediate);


            // slti takes the immediate + 1: rs > imm is rs >= imm + 1, and rs <= imm is rs < imm + 1.
            if (OPCODE == "BGTI" || OPCODE == "BLEI")
            {
                // The "#" prefix marks a decimal immediate. It is padded to 4 digits and then
                // passed through Assembler.DecimalToHex before being turned into the 16-bit field.
                if (Prefix == "#")
                {

                    //// Prepend 0's to the immediate value if it is shorter than what it should be (16 digits)

                    // First apply the prefix replacement to get rid of the first few digits
                    Immediate = Assembler.PrefixReplace(Immediate);
                    // Prepend 0's to the immediate value if it is shorter than what it should be (16 digits)
                    if (Immediate.Length == 1)
                        Immediate = Immediate.Insert(Immediate.Length - 1, "000");
                    if (Immediate.Length == 2)
                        Immediate = Immediate.Insert(Immediate.Length - 2, "00");
                    if (Immediate.Length == 3)
                        Immediate = Immediate.Insert(Immediate.Length - 3, "0");

                    // Convert the decimal representation into straight up hexadecimal
                    Immediate = Assembler.DecimalToHex(Immediate);


                    // Concatenate all the BitArrays of 1's and 0's together so that each section has the right # of bits and the right value

                    BRelArg1 = Assembler.Append(Pseudo, RsBits);
                    BRelArg2 = Assembler.Append(BRelArg1, Rd_);
                    BRelArg4 = Assembler.Append(BRelArg2, Assembler.ConvertHexToBitArray((Convert.ToInt64(Immediate, 16) + 1).ToString("X4")));

                    // Only the first 4 bytes of the packed array are written, which is one 32-bit
                    // word.
                    prg.fs.Write(Assembler.ToByteArray(BRelArg4), 0, 4);

                    // Set the 'lesser' arrays back to 0's so that they are ready the next time this function is called
                    BRelArg1.SetAll(false);
                    BRelArg2.SetAll(false);
                    BRelArg3.SetAll(false);
                    BRelArg4.SetAll(false);
                    BRelArg4.SetAll(false);

                }
                // The "%" prefix marks a binary immediate. It goes through Assembler.BinaryToHex
                // before the same hex-to-bit conversion. The padding targets 4 digits, and a
                // longer string is left as it is.
                if (Prefix == "%")
                {
                    Immediate = Assembler.PrefixReplace(Immediate);
                    if (Immediate.Length == 1)
                        Immediate = Immediate.Insert(Immediate.Length - 1, "000");
                    if (Immediate.Length == 2)
                        Immediate = Immediate.Insert(Immediate.Length - 2, "00");
                    if (Immediate.Length == 3)
                        Immediate = Immediate.Insert(Immediate.Length - 3, "0");

                    Immediate = Assembler.BinaryToHex(Immediate);

                    BRelArg1 = Assembler.Append(Pseudo, RsBits);
                    BRelArg2 = Assembler.Append(BRelArg1, Rd_);
                    BRelArg4 = Assembler.Append(BRelArg2, Assembler.ConvertHexToBitArray((Convert.ToInt64(Immediate, 16) + 1).ToString("X4")));

                    prg.fs.Write(Assembler.ToByteArray(BRelArg4), 0, 4);

                    // Set the 'lesser' arrays back to 0's so that they are ready the next time this function is called
                    BRelArg1.SetAll(false);
                    BRelArg2.SetAll(false);
                    BRelArg3.SetAll(false);
                    BRelArg4.SetAll(false);
                    BRelArg4.SetAll(false);
                }
                // Hexadecimal immediates need no base conversion: after the prefix is stripped and
                // the value is padded to 4 digits, the digits are used directly.
                if (Prefix == "0x" || Prefix == "$")
                {
                    Immediate = Assembler.PrefixReplace(Immediate);
                    if (Immediate.Length == 1)
                        Immediate = Immediate.Insert(Immediate.Length - 1, "000");
                    if (Immediate.Length == 2)
                        Immediate = Immediate.Insert(Immediate.Length - 2, "00");
                    if (Immediate.Length == 3)
                        Immediate = Immediate.Insert(Immediate.Length - 3, "0");

                    BRelArg1 = Assembler.Append(Pseudo, RsBits);
                    BRelArg2 = Assembler.Append(BRelArg1, Rd_);
                    BRelArg4 = Assembler.Append(BRelArg2, Assembler.ConvertHexToBitArray((Convert.ToInt64(Immediate, 16) + 1).ToString("X4")));

                    prg.fs.Write(Assembler.ToByteArray(BRelArg4), 0, 4);

                    // Set the 'lesser' arrays back to 0's so that they are ready the next time this function is called
                    BRelArg1.SetAll(false);
                    BRelArg2.SetAll(false);
                    BRelArg3.SetAll(false);
                    BRelArg4.SetAll(false);
                    BRelArg4.SetAll(false);
                }

            }
            // BGEI and BLTI write the same compare word as the group above. After it, each prefix
            // branch also emits a second word built from Rd_ twice and a 16-bit field with only
            // bit 15 set.
            if (OPCODE == "BGEI" || OPCODE == "BLTI")
            {
                if (Prefix == "#")
                {


                    //// Prepend 0's to the immediate value if it is shorter than what it should be (16 digits)

                    // First apply the prefix replacement to get rid of the first few digits
                    Immediate = Assembler.PrefixReplace(Immediate);
                    // Prepend 0's to the immediate value if it is shorter than what it should be (16 digits)
                    if (Immediate.Length == 1)
                        Immediate = Immediate.Insert(Immediate.Length - 1, "000");
                    if (Immediate.Length == 2)
                        Immediate = Immediate.Insert(Immediate.Length - 2, "00");
                    if (Immediate.Length == 3)
                        Immediate = Immediate.Insert(Immediate.Length - 3, "0");

                    // Convert the decimal representation into straight up hexadecimal
                    Immediate = Assembler.DecimalToHex(Immediate);


                    // Concatenate all the BitArrays of 1's and 0's together so that each section has the right # of bits and the right value

                    BRelArg1 = Assembler.Append(Pseudo, RsBits);
                    BRelArg2 = Assembler.Append(BRelArg1, Rd_);
                    BRelArg4 = Assembler.Append(BRelArg2, Assembler.ConvertHexToBitArray(Immediate));

                    prg.fs.Write(Assembler.ToByteArray(BRelArg4), 0, 4);

                    // Set the 'lesser' arrays back to 0's so that they are ready the next time this function is called
                    BRelArg1.SetAll(false);
                    BRelArg2.SetAll(false);
                    BRelArg3.SetAll(false);
                    BRelArg4.SetAll(false);
                    BRelArg4.SetAll(false);

                    // This 16-bit field has every bit clear except index 15. Its position in the
                    // packed word follows Assembler.Append's ordering.
                    BitArray immOne = new BitArray(16);
                    immOne.SetAll(false);
                    immOne.Set(15, true);
                    // Rd_ fills both register fields of this word, so the same register is named
                    // twice.
                    BRelArg1 = Assembler.Append(Pseudo, Rd_);
                    BRelArg2 = Assembler.Append(BRelArg1, Rd_);
                    BRelArg4 = Assembler.Append(BRelArg2, immOne);

                    prg.fs.Write(Assembler.ToByteArray(BRelArg4), 0, 4);

                    // Set the 'lesser' arrays back to 0's so that they are ready the next time this function is called
                    BRelArg1.SetAll(false);
                    BRelArg2.SetAll(false);
                    BRelArg3.SetAll(false);
                    BRelArg4.SetAll(false);
                    BRelArg4.SetAll(false);

                }
                // Binary-immediate form of BGEI/BLTI. It writes the compare word first and then
                // the word with the bit-15 field, in that order.
                if (Prefix == "%")
                {
                    Immediate = Assembler.PrefixReplace(Immediate);
                    if (Immediate.Length == 1)
                        Immediate = Immediate.Insert(Immediate.Length - 1, "000");
                    if (Immediate.Length == 2)
                        Immediate = Immediate.Insert(Immediate.Length - 2, "00");
                    if (Immediate.Length == 3)
                        Immediate = Immediate.Insert(Immediate.Length - 3, "0");

                    Immediate = Assembler.BinaryToHex(Immediate);

                    BRelArg1 = Assembler.Append(Pseudo, RsBits);
                    BRelArg2 = Assembler.Append(BRelArg1, Rd_);
                    BRelArg4 = Assembler.Append(BRelArg2, Assembler.ConvertHexToBitArray(Immediate));

                    prg.fs.Write(Assembler.ToByteArray(BRelArg4), 0, 4);

                    // Set the 'lesser' arrays back to 0's so that they are ready the next time this function is called
                    BRelArg1.SetAll(false);
                    BRelArg2.SetAll(false);
                    BRelArg3.SetAll(false);
                    BRelArg4.SetAll(false);
                    BRelArg4.SetAll(false);

                    BitArray immOne = new BitArray(16);
                    immOne.SetAll(false);
                    immOne.Set(15, true);
                    BRelArg1 = Assembler.Append(Pseudo, Rd_);
                    BRelArg2 = Assembler.Append(BRelArg1, Rd_);
                    BRelArg4 = Assembler.Append(BRelArg2, immOne);

                    prg.fs.Write(Assembler.ToByteArray(BRelArg4), 0, 4);

                    // Set the 'lesser' arrays back to 0's so that they are ready the next time this function is called
                    BRelArg1.SetAll(false);
                    BRelArg2.SetAll(false);
                    BRelArg3.SetAll(false);
                    BRelArg4.SetAll(false);
                    BRelArg4.SetAll(false);

                }
                // Hex-immediate form of BGEI/BLTI. The order matches the other branches: compare
                // word first, then the word with the bit-15 field.
                if (Prefix == "0x" || Prefix == "$")
                {
                    Immediate = Assembler.PrefixReplace(Immediate);
                    if (Immediate.Length == 1)
                        Immediate = Immediate.Insert(Immediate.Length - 1, "000");
                    if (Immediate.Length == 2)
                        Immediate = Immediate.Insert(Immediate.Length - 2, "00");
                    if (Immediate.Length == 3)
                        Immediate = Immediate.Insert(Immediate.Length - 3, "0");
                    Immediate = Immediate.Substring(Immediate.Length - 4);

                    BRelArg1 = Assembler.Append(Pseudo, RsBits);
                    BRelArg2 = Assembler.Append(BRelArg1, Rd_);
                    BRelArg4 = Assembler.Append(BRelArg2, Assembler.ConvertHexToBitArray(Immediate));

                    prg.fs.Write(Assembler.ToByteArray(BRelArg4), 0, 4);

                    // Set the 'lesser' arrays back to 0's so that they are ready the next time this function is called
                    BRelArg1.SetAll(false);
                    BRelArg2.SetAll(false);
                    BRelArg3.SetAll(false);
                    BRelArg4.SetAll(false);
                    BRelArg4.SetAll(false);

                    BitArray immOne = new BitArray(16);
                    immOne.SetAll(false);
                    immOne.Set(15, true);
                    BRelArg1 = Assembler.Append(Pseudo, Rd_);
                    BRelArg2 = Assembler.Append(BRelArg1, Rd_);
                    BRelArg4 = Assembler.Append(BRelArg2, immOne);

                    prg.fs.Write(Assembler.ToByteArray(BRelArg4), 0, 4);

                    // Set the 'lesser' arrays back to 0's so that they are ready the next time this function is called
                    BRelArg1.SetAll(false);
                    BRelArg2.SetAll(false);
                    BRelArg3.SetAll(false);
                    BRelArg4.SetAll(false);
                    BRelArg4.SetAll(false);

                }

            }

            // Pseudo is overwritten here with the opcode of the branch that closes the expansion.
            // This has to come after all compare words have been written, because those words use
            // the first opcode.
            Instruction.PseudoInstrLIArg2(Pseudo, OPCODE);
            BInstrArg1.SetAll(false);
            BInstrArg2.SetAll(false);
            // The second register field of the branch word is Rd_, the register the compare words
            // wrote, and the first field stays all zeros.
            Instruction.CheckReg(BInstrArg2, Rd);


            BRelArg1 = Assembler.Append(Pseudo, BInstrArg1);
            BRelArg2 = Assembler.Append(BRelArg1, BInstrArg2);
            // Only the upper 2 bytes of the word come from the bit arrays: opcode and two register
            // fields. The 16-bit offset follows as raw bytes.
            prg.fs.Write(Assembler.ToByteArray(BRelArg2), 0, 2);
            // Writing byte 1 before byte 0 stores the low 16 bits of the offset high byte first. A
            // negative offset keeps its two's-complement form: -3 becomes 0xFF 0xFD. An offset
            // outside -32768..32767 is silently cut to its low 16 bits.
            prg.fs.WriteByte(offset_bytes[1]);
            prg.fs.WriteByte(offset_bytes[0]);
            

            return base.VisitBTypeInstruction6(context);
        }
        #endregion BTypeInstructionRules 6

        #region BTypeInstructionRules 7

        /// <summary>
        /// Handles BEQI and BNEI with a numeric target. It writes one compare word with the
        /// immediate, then a single branch word. The offset is measured from curr_instr + 4.
        /// </summary>
        public override long VisitBTypeInstruction7([NotNull] MIPSAssemblyParser.BTypeInstruction7Context context)
        {
            string OPCODE = context.OPCODE_BTYPE7().GetText();
            string Rs = context.rs().GetText();
            string Rd = context.rd().GetText();
            string Immediate = context.imm().GetText();
            string branch = context.branchoffset().GetText();
            // This position is taken before the compare word is written, so it is the address of
            // the first word of the expansion.
            long curr_instr = prg.fs.Position;

            // Prepend 0's to the branch label if need be
            // First apply the prefix replacement to get rid of the first few digits
            branch = Assembler.PrefixReplace(branch);
            // For case-insensitive comparison
            OPCODE = OPCODE.ToUpper();
            Rs = Rs.ToUpper();
            Rd = Rd.ToUpper();

            // If the IsErrorAvailable is true, then don't allow for this instruction to be parsed further
            // This is done to prevent it from throwing an exception since this instruction has some error
            if (Debugger.IsErrorAvailable)
                return base.VisitBTypeInstruction7(context);

            // Prepend 0's to the branch label if it is shorter than what it should be (8 digits)
            if (branch.Length == 1)
                branch = branch.Insert(branch.Length - 1, "0000000");
            if (branch.Length == 2)
                branch = branch.Insert(branch.Length - 2, "000000");
            if (branch.Length == 3)
                branch = branch.Insert(branch.Length - 3, "00000");
            if (branch.Length == 4)
                branch = branch.Insert(branch.Length - 4, "0000");
            if (branch.Length == 5)
                branch = branch.Insert(branch.Length - 5, "000");
            if (branch.Length == 6)
                branch = branch.Insert(branch.Length - 6, "00");
            if (branch.Length == 7)
                branch = branch.Insert(branch.Length - 7, "0");


            BitArray BRelArg1 = new BitArray(11);
            BitArray BRelArg2 = new BitArray(16);
            BitArray BRelArg3 = new BitArray(21);
            BitArray BRelArg4 = new BitArray(26);
            BitArray BInstrArg1 = new BitArray(5);
            BitArray BInstrArg2 = new BitArray(5);
            BInstrArg1.SetAll(false);
            BitArray Pseudo = new BitArray(6);
            BitArray Temp = new BitArray(5);
            BitArray Rs_ = new BitArray(5);
            BitArray Rd_ = new BitArray(5);

            Instruction.PseudoInstrLIArg1(Pseudo, OPCODE);
            Instruction.CheckReg(Rs_, Rs);
            Instruction.CheckReg(Rd_, Rd);
            // Check if there is a prefix on the immediate value 


            // The first few preceeding bits of the immediate value will determine the base
            Prefix = Assembler.PrefixCheck(Immediate);


            // BEQI and BNEI differ only in the opcode that Instruction.PseudoInstrLIArg1 and
            // PseudoInstrLIArg2 choose. The word layout is Pseudo, Rs_, Rd_, then the 16-bit
            // immediate.
            if (OPCODE == "BEQI")
            {
                if (Prefix == "#")
                {

                    //// Prepend 0's to the immediate value if it is shorter than what it should be (16 digits)

                    // First apply the prefix replacement to get rid of the first few digits
                    Immediate = Assembler.PrefixReplace(Immediate);
                    // Prepend 0's to the immediate value if it is shorter than what it should be (16 digits)
                    if (Immediate.Length == 1)
                        Immediate = Immediate.Insert(Immediate.Length - 1, "000");
                    if (Immediate.Length == 2)
                        Immediate = Immediate.Insert(Immediate.Length - 2, "00");
                    if (Immediate.Length == 3)
                        Immediate = Immediate.Insert(Immediate.Length - 3, "0");

                    // Convert the decimal representation into straight up hexadecimal
                    Immediate = Assembler.DecimalToHex(Immediate);


                    // Concatenate all the BitArrays of 1's and 0's together so that each section has the right # of bits and the right value

                    BRelArg1 = Assembler.Append(Pseudo, Rs_);
                    BRelArg2 = Assembler.Append(BRelArg1, Rd_);
                    BRelArg4 = Assembler.Append(BRelArg2, Assembler.ConvertHexToBitArray(Immediate));

                    prg.fs.Write(Assembler.ToByteArray(BRelArg4), 0, 4);

                }
                if (Prefix == "%")
                {
                    Immediate = Assembler.PrefixReplace(Immediate);
                    if (Immediate.Length == 1)
                        Immediate = Immediate.Insert(Immediate.Length - 1, "000");
                    if (Immediate.Length == 2)
                        Immediate = Immediate.Insert(Immediate.Length - 2, "00");
                    if (Immediate.Length == 3)
                        Immediate = Immediate.Insert(Immediate.Length - 3, "0");

                    Immediate = Assembler.BinaryToHex(Immediate);

                    BRelArg1 = Assembler.Append(Pseudo, Rs_);
                    BRelArg2 = Assembler.Append(BRelArg1, Rd_);
                    BRelArg4 = Assembler.Append(BRelArg2, Assembler.ConvertHexToBitArray(Immediate));

                    prg.fs.Write(Assembler.ToByteArray(BRelArg4), 0, 4);
                }
                if (Prefix == "0x" || Prefix == "$")
                {
                    Immediate = Assembler.PrefixReplace(Immediate);
                    if (Immediate.Length == 1)
                        Immediate = Immediate.Insert(Immediate.Length - 1, "000");
                    if (Immediate.Length == 2)
                        Immediate = Immediate.Insert(Immediate.Length - 2, "00");
                    if (Immediate.Length == 3)
                        Immediate = Immediate.Insert(Immediate.Length - 3, "0");
                    Immediate = Immediate.Substring(Immediate.Length - 4);

                    BRelArg1 = Assembler.Append(Pseudo, Rs_);
                    BRelArg2 = Assembler.Append(BRelArg1, Rd_);
                    BRelArg4 = Assembler.Append(BRelArg2, Assembler.ConvertHexToBitArray(Immediate));

                    prg.fs.Write(Assembler.ToByteArray(BRelArg4), 0, 4);
                }

            }
            if (OPCODE == "BNEI")
            {
                if (Prefix == "#")
                {

                    //// Prepend 0's to the immediate value if it is shorter than what it should be (16 digits)

                    // First apply the prefix replacement to get rid of the first few digits
                    Immediate = Assembler.PrefixReplace(Immediate);
                    // Prepend 0's to the immediate value if it is shorter than what it should be (16 digits)
                    if (Immediate.Length == 1)
                        Immediate = Immediate.Insert(Immediate.Length - 1, "000");
                    if (Immediate.Length == 2)
                        Immediate = Immediate.Insert(Immediate.Length - 2, "00");
                    if (Immediate.Length == 3)
                        Immediate = Immediate.Insert(Immediate.Length - 3, "0");

                    // Convert the decimal representation into straight up hexadecimal
                    Immediate = Assembler.DecimalToHex(Immediate);


                    // Concatenate all the BitArrays of 1's and 0's together so that each section has the right # of bits and the right value

                    BRelArg1 = Assembler.Append(Pseudo, Rs_);
                    BRelArg2 = Assembler.Append(BRelArg1, Rd_);
                    BRelArg4 = Assembler.Append(BRelArg2, Assembler.ConvertHexToBitArray(Immediate));

                    prg.fs.Write(Assembler.ToByteArray(BRelArg4), 0, 4);

                }
                if (Prefix == "%")
                {
                    Immediate = Assembler.PrefixReplace(Immediate);
                    if (Immediate.Length == 1)
                        Immediate = Immediate.Insert(Immediate.Length - 1, "000");
                    if (Immediate.Length == 2)
                        Immediate = Immediate.Insert(Immediate.Length - 2, "00");
                    if (Immediate.Length == 3)
                        Immediate = Immediate.Insert(Immediate.Length - 3, "0");

                    Immediate = Assembler.BinaryToHex(Immediate);

                    BRelArg1 = Assembler.Append(Pseudo, Rs_);
                    BRelArg2 = Assembler.Append(BRelArg1, Rd_);
                    BRelArg4 = Assembler.Append(BRelArg2, Assembler.ConvertHexToBitArray(Immediate));

                    prg.fs.Write(Assembler.ToByteArray(BRelArg4), 0, 4);
                }
                if (Prefix == "0x" || Prefix == "$")
                {
                    Immediate = Assembler.PrefixReplace(Immediate);
                    if (Immediate.Length == 1)
                        Immediate = Immediate.Insert(Immediate.Length - 1, "000");
                    if (Immediate.Length == 2)
                        Immediate = Immediate.Insert(Immediate.Length - 2, "00");
                    if (Immediate.Length == 3)
                        Immediate = Immediate.Insert(Immediate.Length - 3, "0");
                    Immediate = Immediate.Substring(Immediate.Length - 4);

                    BRelArg1 = Assembler.Append(Pseudo, Rs_);
                    BRelArg2 = Assembler.Append(BRelArg1, Rd_);
                    BRelArg4 = Assembler.Append(BRelArg2, Assembler.ConvertHexToBitArray(Immediate));

                    prg.fs.Write(Assembler.ToByteArray(BRelArg4), 0, 4);
                }
            }

            Instruction.PseudoInstrLIArg2(Pseudo, OPCODE);
            // The branch is the second word, so the offset is counted from curr_instr + 8. For
            // example, a target of 0x30 with curr_instr at 0x10 gives (0x30 - 0x18) / 4 = 6.
            long offset = Assembler.HexLiteral2signed(branch);
            long true_offset = ((offset - (curr_instr + 8)) / 4);
            byte[] offset_bytes = BitConverter.GetBytes(true_offset);
            // The branch word tests Rd_, which the compare word set to Rs_ xor the immediate, against
            // zero. Its opcode is set by PseudoInstrLIArg2 above.
            BRelArg1 = Assembler.Append(Pseudo, new BitArray(5));
            BRelArg2 = Assembler.Append(BRelArg1, Rd_);
            prg.fs.Write(Assembler.ToByteArray(BRelArg2), 0, 2);
            prg.fs.WriteByte(offset_bytes[1]);
            prg.fs.WriteByte(offset_bytes[0]);
            

            return base.VisitBTypeInstruction7(context);

        }
        #endregion BTypeInstructionRules 7

        #region BTypeInstructionRules with Labels
        /// <summary>
        /// Encodes a two-register branch whose target is a label. The word is opcode, Rs_, Rt_ and
        /// a 16-bit word offset taken from the label table.
        /// </summary>
        public override long VisitBTypeInstructionLabel([NotNull] MIPSAssemblyParser.BTypeInstructionLabelContext context)
        {
            string OPCODE_BTYPE = context.OPCODE_BTYPE().GetText();
            string Rs = context.rs().GetText();
            string Rt = context.rt().GetText();
            string labelname = context.labelname().GetText();
            long curr_instr = prg.fs.Position;

            // For case-insensitive comparison
            OPCODE_BTYPE = OPCODE_BTYPE.ToUpper();
            Rs = Rs.ToUpper();
            Rt = Rt.ToUpper();

            // If the IsErrorAvailable is true, then don't allow for this instruction to be parsed further
            // This is done to prevent it from throwing an exception since this instruction has some error
            if (Debugger.IsErrorAvailable)
                return base.VisitBTypeInstructionLabel(context);


            // First find the correct label for it with a linear search the array of LabelName and LabelOffset
            // First store the current index of ln and lo in cases where this Visitor is called multiple times
            int savedLn = ln;
            int savedLo = lo;
            // The search walks backward from ln and stops at the first matching name. When two
            // labels share a name, the later one wins. When ln is 0, no comparison is made and
            // entry 0 is used as it is.
            if (ln != 0) {
                while (LabelName[ln] != labelname) {
                    ln--;
                }
            }

            // LabelOffset is indexed the same way as LabelName, so lo is moved down to the index
            // where the name was found.
            while (lo != ln) {
                lo--;
            }
            BitArray BRelArg1 = new BitArray(11);
            BitArray BRelArg2 = new BitArray(16);
            BitArray BRelArg3 = new BitArray(21);
            BitArray BRelArg4 = new BitArray(26);
            BitArray BInstrArg1 = new BitArray(5);
            BitArray BInstrArg2 = new BitArray(5);
            BInstrArg1.SetAll(false);
            BitArray CurrInstr = new BitArray(6);
            BitArray Rs_ = new BitArray(5);
            BitArray Rt_ = new BitArray(5);

            Instruction.CurrInstr(CurrInstr, OPCODE_BTYPE);
            Instruction.CheckReg(Rs_, Rs);
            Instruction.CheckReg(Rt_, Rt);

            long curr_label_offset = LabelOffset[lo];
            // The label offset is a byte address. The result is the word count from the address
            // after this single instruction. For example, a label at 0x10 with curr_instr at 0x30
            // gives (0x10 - 0x34) / 4 = -9.
            long offset = (curr_label_offset - (curr_instr + 4)) / 4;
            byte[]  offset_bytes = BitConverter.GetBytes(offset);

            BRelArg1 = Assembler.Append(CurrInstr, Rs_);
            BRelArg2 = Assembler.Append(BRelArg1, Rt_);

            prg.fs.Write(Assembler.ToByteArray(BRelArg2), 0, 2);
            // Low 16 bits of the offset, high byte first. This relies on BitConverter's
            // little-endian byte order.
            prg.fs.WriteByte(offset_bytes[1]);
            prg.fs.WriteByte(offset_bytes[0]);

            // Restoring the indices keeps the next lookup from starting at this label's position.
            ln = savedLn;
            lo = savedLo;

            return base.VisitBTypeInstructionLabel(context);
        }
        /// <summary>
        /// Encodes a one-register branch to a label. The second 5-bit field comes from
        /// Instruction.CurrBranchVal, chosen by opcode instead of by a register.
        /// </summary>
        public override long VisitBTypeInstruction2Label([NotNull] MIPSAssemblyParser.BTypeInstruction2LabelContext context)
        {
            string OPCODE_BTYPE = context.OPCODE_BTYPE2().GetText();
            string Rs = context.rs().GetText();
            string labelname = context.labelname().GetText();
            long curr_instr = prg.fs.Position;

            // For case-insensitive comparison
            OPCODE_BTYPE = OPCODE_BTYPE.ToUpper();
            Rs = Rs.ToUpper();

            // If the IsErrorAvailable is true, then don't allow for this instruction to be parsed further
            // This is done to prevent it from throwing an exception since this instruction has some error
            if (Debugger.IsErrorAvailable)
                return base.VisitBTypeInstruction2Label(context);


            // First find the correct label for it with a linear search the array of LabelName and LabelOffset
            // First store the current index of ln and lo in cases where this Visitor is called multiple times
            int savedLn = ln;
            int savedLo = lo;
            // Same backward search as above. When ln is 0, entry 0 is used without any comparison.
            if (ln != 0) {
                while (LabelName[ln] != labelname) {
                    ln--;
                }
            }

            while (lo != ln) {
                lo--;
            }
            BitArray BRelArg1 = new BitArray(11);
            BitArray BRelArg2 = new BitArray(16);
            BitArray BInstrArg1 = new BitArray(5);
            BInstrArg1.SetAll(false);
            BitArray Pseudo = new BitArray(6);
            BitArray Rs_ = new BitArray(5);
            BitArray CurrBranchVal = new BitArray(5);

            Instruction.CurrInstr(Pseudo, OPCODE_BTYPE);
            // The opcode picks both the 6-bit primary field and this 5-bit field, so both calls
            // must receive the same upper-cased text.
            Instruction.CurrBranchVal(CurrBranchVal, OPCODE_BTYPE);
            Instruction.CheckReg(Rs_, Rs);

            long curr_label_offset = LabelOffset[lo];
            long offset = (curr_label_offset - (curr_instr + 4)) / 4;
            byte[] offset_bytes = BitConverter.GetBytes(offset);

            BRelArg1 = Assembler.Append(Pseudo, Rs_);
            BRelArg2 = Assembler.Append(BRelArg1, CurrBranchVal);

            prg.fs.Write(Assembler.ToByteArray(BRelArg2), 0, 2);
            prg.fs.WriteByte(offset_bytes[1]);
            prg.fs.WriteByte(offset_bytes[0]);

            lo = savedLo;
            ln = savedLn;
            return base.VisitBTypeInstruction2Label(context);
        }
        /// <summary>
        /// Expands BGT, BLE, BGE and BLT to a label into a 32-bit register-format compare word
        /// writing Rd, followed by a branch word. The offset is therefore counted from curr_instr +
        /// 8.
        /// </summary>
        public override long VisitBTypeInstruction3Label([NotNull] MIPSAssemblyParser.BTypeInstruction3LabelContext context)
        {
            string OPCODE_BTYPE = context.OPCODE_BTYPE3().GetText();
            string rs = context.rs().GetText();
            string rt = context.rt().GetText();
            string rd = context.rd().GetText();
            string labelname = context.labelname().GetText();
            long curr_instr = prg.fs.Position;


            // For case-insensitive comparison
            OPCODE_BTYPE = OPCODE_BTYPE.ToUpper();
            rs = rs.ToUpper();
            rt = rt.ToUpper();
            rd = rd.ToUpper();

            // If the IsErrorAvailable is true, then don't allow for this instruction to be parsed further
            // This is done to prevent it from throwing an exception since this instruction has some error
            if (Debugger.IsErrorAvailable)
                return base.VisitBTypeInstruction3Label(context);


            // First find the correct label for it with a linear search the array of LabelName and LabelOffset
            // First store the current index of ln and lo in cases where this Visitor is called multiple times
            int savedLn = ln;
            int savedLo = lo;
            if (ln != 0) {
                // Backward search for the label name, as in the other label forms. The saved
                // indices are restored before returning.
                while (LabelName[ln] != labelname) {
                    ln--;
                }
            }

            while (lo != ln) {
                lo--;
            }
            BitArray BRelArg1 = new BitArray(11);
            BitArray BRelArg2 = new BitArray(16);
            BitArray BRelArg3 = new BitArray(21);
            BitArray BRelArg4 = new BitArray(26);
            BitArray BInstrArg1 = new BitArray(5);
            BitArray BRelArg5 = new BitArray(32);
            BInstrArg1.SetAll(false);
            BitArray Pseudo = new BitArray(6);
            // These BitArrays shadow the register names in spirit only. The lower-case strings rs,
            // rt and rd hold the text, and the upper-case names hold the encoded 5-bit fields.
            BitArray Rs = new BitArray(5);
            BitArray Rt = new BitArray(5);
            BitArray Rd = new BitArray(5);
            BitArray Funct = new BitArray(6);

            // Here PseudoInstrLIArg1 fills the 6-bit function field at the end of the word. Pseudo
            // itself stays all zeros for the compare word.
            Instruction.PseudoInstrLIArg1(Funct, OPCODE_BTYPE);
            Instruction.CheckReg(Rs, rs);
            Instruction.CheckReg(Rt, rt);
            Instruction.CheckReg(Rd, rd);

            long curr_label_offset = LabelOffset[lo];
            // Counted from curr_instr + 8 because the compare word comes before the branch. For
            // example, a label at 0x40 with curr_instr at 0x20 gives 6.
            long offset = (curr_label_offset - (curr_instr + 8)) / 4;
            byte[] offset_bytes = BitConverter.GetBytes(offset);

            // BGT and BLE place Rt before Rs, while BGE and BLT place Rs before Rt. The operand
            // order of the compare depends on this swap, so the two groups must not be merged.
            if (OPCODE_BTYPE == "BGT" || OPCODE_BTYPE == "BLE")
            {
                BRelArg1 = Assembler.Append(Pseudo, Rt);
                BRelArg2 = Assembler.Append(BRelArg1, Rs);
                BRelArg3 = Assembler.Append(BRelArg2, Rd);
                // BInstrArg1 is a zeroed 5-bit field between Rd and the function code, which
                // brings the word to 32 bits.
                BRelArg4 = Assembler.Append(BRelArg3, BInstrArg1);
                BRelArg5 = Assembler.Append(BRelArg4, Funct);

                prg.fs.Write(Assembler.ToByteArray(BRelArg5), 0, 4);

                BRelArg1.SetAll(false);
                BRelArg2.SetAll(false);
                BRelArg3.SetAll(false);
                BRelArg4.SetAll(false);
                BRelArg5.SetAll(false);
            }
            if (OPCODE_BTYPE == "BGE" || OPCODE_BTYPE == "BLT")
            {

                BRelArg1 = Assembler.Append(Pseudo, Rs);
                BRelArg2 = Assembler.Append(BRelArg1, Rt);
                BRelArg3 = Assembler.Append(BRelArg2, Rd);
                BRelArg4 = Assembler.Append(BRelArg3, BInstrArg1);
                BRelArg5 = Assembler.Append(BRelArg4, Funct);

                prg.fs.Write(Assembler.ToByteArray(BRelArg5), 0, 4);

                BRelArg1.SetAll(false);
                BRelArg2.SetAll(false);
                BRelArg3.SetAll(false);
                BRelArg4.SetAll(false);
                BRelArg5.SetAll(false);
            }


            // Pseudo receives the branch opcode only now, after the compare word has gone out with
            // Pseudo all zeros.
            Instruction.PseudoInstrLIArg2(Pseudo, OPCODE_BTYPE);
            // Rt and Rs are reused as the branch word's register fields: zero, and rd, the register
            // the compare word wrote.
            Rt.SetAll(false);
            Rs.SetAll(false);
            Instruction.CheckReg(Rs, rd);

            BRelArg1 = Assembler.Append(Pseudo, Rt);
            BRelArg2 = Assembler.Append(BRelArg1, Rs);

            prg.fs.Write(Assembler.ToByteArray(BRelArg2), 0, 2);
            prg.fs.WriteByte(offset_bytes[1]);
            prg.fs.WriteByte(offset_bytes[0]);
            ln = savedLn;
            lo = savedLo;
            return base.VisitBTypeInstruction3Label(context);
        }
        /// <summary>
        /// Encodes the unconditional forms B and BAL to a label. Neither has register operands, so
        /// the two 5-bit fields are fixed bit patterns.
        /// </summary>
        public override long VisitBTypeInstruction4Label([NotNull] MIPSAssemblyParser.BTypeInstruction4LabelContext context)
        {
            string OPCODE_BTYPE = context.OPCODE_BTYPE4().GetText();
            string labelname = context.labelname().GetText();
            long curr_instr = prg.fs.Position;


            // For case-insensitive comparison
            OPCODE_BTYPE = OPCODE_BTYPE.ToUpper();

            // If the IsErrorAvailable is true, then don't allow for this instruction to be parsed further
            // This is done to prevent it from throwing an exception since this instruction has some error
            if (Debugger.IsErrorAvailable)
                return base.VisitBTypeInstruction4Label(context);


            // First find the correct label for it with a linear search the array of LabelName and LabelOffset
            // First store the current index of ln and lo in cases where this Visitor is called multiple times
            int savedLn = ln;
            int savedLo = lo;
            if (ln != 0) {
                while (LabelName[ln] != labelname) {
                    ln--;
                }
            }

            while (lo != ln) {
                lo--;
            }
            BitArray BRelArg1 = new BitArray(11);
            BitArray BRelArg2 = new BitArray(16);
            BitArray BRelArg3 = new BitArray(21);
            BitArray BRelArg4 = new BitArray(26);
            BitArray BInstrArg1 = new BitArray(5);
            BitArray BInstrArg2 = new BitArray(5);
            BInstrArg1.SetAll(false);
            BitArray Pseudo = new BitArray(6);
            BInstrArg1.SetAll(false);
            BInstrArg2.SetAll(false);
            // Default second field for BAL: bits 4 and 0 set. The B branch clears this again
            // before use.
            BInstrArg2.Set(4, true);
            BInstrArg2.Set(0, true);

            Instruction.PseudoInstrLIArg1(Pseudo, OPCODE_BTYPE);

            long curr_label_offset = LabelOffset[lo];
            // Counted from curr_instr + 4, the address after this single word.
            long offset = (curr_label_offset - (curr_instr + 4)) / 4;
            byte[] offset_bytes = BitConverter.GetBytes(offset);

            // For B, both 5-bit fields are all zeros.
            if (OPCODE_BTYPE == "B")
            {
                BInstrArg1.SetAll(false);
                BInstrArg2.SetAll(false);

                BRelArg1 = Assembler.Append(Pseudo, BInstrArg1);
                BRelArg2 = Assembler.Append(BRelArg1, BInstrArg2);

                prg.fs.Write(Assembler.ToByteArray(BRelArg2), 0, 2);
                prg.fs.WriteByte(offset_bytes[1]);
                prg.fs.WriteByte(offset_bytes[0]);

            }
            if (OPCODE_BTYPE == "BAL")
            {
                // BAL sets bit 5 of the opcode on top of what PseudoInstrLIArg1 produced for it.
                Pseudo.Set(5, true);

                BRelArg1 = Assembler.Append(Pseudo, BInstrArg1);
                BRelArg2 = Assembler.Append(BRelArg1, BInstrArg2);

                prg.fs.Write(Assembler.ToByteArray(BRelArg2), 0, 2);
                prg.fs.WriteByte(offset_bytes[1]);
                prg.fs.WriteByte(offset_bytes[0]);
            }
            ln = savedLn;
            lo = savedLo;
            return base.VisitBTypeInstruction4Label(context);
        }
        /// <summary>
        /// Encodes a one-register branch to a label, with the second 5-bit field forced to zero.
        /// </summary>
        public override long VisitBTypeInstruction5Label([NotNull] MIPSAssemblyParser.BTypeInstruction5LabelContext context)
        {
            string OPCODE_BTYPE = context.OPCODE_BTYPE5().GetText();
            string labelname = context.labelname().GetText();
            string rs = context.rs().GetText();
            long curr_instr = prg.fs.Position;

            // If the IsErrorAvailable is true, then don't allow for this instruction to be parsed further
            // This is done to prevent it from throwing an exception since this instruction has some error
            if (Debugger.IsErrorAvailable)
                return base.VisitBTypeInstruction5Label(context);


            // For case-insensitive comparison
            OPCODE_BTYPE = OPCODE_BTYPE.ToUpper();
            rs = rs.ToUpper();

            // First find the correct label for it with a linear search the array of LabelName and LabelOffset
            // First store the current index of ln and lo in cases where this Visitor is called multiple times
            int savedLn = ln;
            int savedLo = lo;
            // Backward search for the label name, as above. Entry 0 is used unchecked when ln is
            // 0.
            if (ln != 0) {
                while (LabelName[ln] != labelname) {
                    ln--;
                }
            }

            while (lo != ln) {
                lo--;
            }
            BitArray BRelArg1 = new BitArray(11);
            BitArray BRelArg2 = new BitArray(16);
            BitArray BRelArg3 = new BitArray(21);
            BitArray BRelArg4 = new BitArray(26);
            BitArray BInstrArg1 = new BitArray(5);
            BitArray BInstrArg2 = new BitArray(5);
            BInstrArg1.SetAll(false);
            BitArray Pseudo = new BitArray(6);
            BitArray Rs = new BitArray(5);
            BitArray Zero = new BitArray(5);

            Instruction.CurrInstr(Pseudo, OPCODE_BTYPE);
            Instruction.CheckReg(Rs, rs);
            Zero.SetAll(false);


            long curr_label_offset = LabelOffset[lo];
            // Single-word form, so the offset is counted from curr_instr + 4, the address after
            // this instruction.
            long offset = (curr_label_offset - (curr_instr + 4)) / 4;
            byte[] offset_bytes = BitConverter.GetBytes(offset);

            BRelArg1 = Assembler.Append(Pseudo, Rs);
            // Zero takes the second register position, so the word names only Rs.
            BRelArg2 = Assembler.Append(BRelArg1, Zero);

            prg.fs.Write(Assembler.ToByteArray(BRelArg2), 0, 2);
            prg.fs.WriteByte(offset_bytes[1]);
            prg.fs.WriteByte(offset_bytes[0]);

            ln = savedLn;
            lo = savedLo;
            return base.VisitBTypeInstruction5Label(context);
        }
        #endregion BTypeInstructionRules with Labels
    }
}
