/*
 * Turns pseudo branch and jump instructions that name a label or a variable into machine words
 * appended to the shared stream prg.fs. When Debugger.IsErrorAvailable is set, each visit returns
 * before writing anything. Otherwise a visit reads the stream position as the instruction's
 * address. It then finds the named label or variable by walking shared static indices down through
 * parallel name and value arrays. The branch visits write one or two compare words and then a
 * branch word whose 16-bit offset is counted in words from the end of that sequence. The label
 * indices ln and lo are saved and restored around each search, while the variable indices are
 * reloaded from MIPSAssemblyListener on each visit.
 */
using System;
using System.Collections;

namespace BelnoVia
{
    /// <summary>
    /// The sole purpose of MIPSAssemblyVisitor is to be able to visit individual
    /// nodes in order to assemble the MIPS Assembly from the Listener.
    /// 
    /// The visitor class is useful mainly for containing Pseudo Instructions
    /// along with their operands, which are not the main instructions but the one that is..
    /// </summary>
    internal partial class MIPSAssemblyVisitor : MIPSAssemblyBaseVisitor<long>
    {
        #region Parser rule ctx (context) variables;
        /// <summary>
        /// prg.fs receives every encoded word. Each visit reads its Position before writing, so
        /// that value is the address of the pseudo instruction's first word, and every 4-byte write
        /// moves it on by one word.
        /// </summary>
        public static MainRoutine prg;
        /// <summary>
        /// Assembler.PrefixCheck sets this on each visit, and the visit tests it against "#", "%",
        /// "0x" and "$". Because it is static, the value stays until the next check overwrites it.
        /// </summary>
        public static string Prefix;
        #endregion

        // Label variables to be imported from the Listener.
        public static string[] LabelName;
        /// <summary>
        /// Parallel to LabelName: the entry at a label's index is in the same byte units as
        /// prg.fs.Position, since branch offsets subtract the stream position from it.
        /// </summary>
        public static long[] LabelOffset;
        /// <summary>
        /// ln and lo index LabelName and LabelOffset. Each label visit walks them down to the
        /// matching label and then puts back the values they had on entry.
        /// </summary>
        public static int ln;
        public static int lo;

        // Variables to be imported from the Listener.
        public static string[] VariableName;
        /// <summary>
        /// Parallel to VariableName. The entry at the found index is the text that the variable
        /// form decodes as the compare word's immediate.
        /// </summary>
        public static string[] VariableValue;

        #region PSEUDO Instructions having 2 places needed to be filled in (BGTI, BLEI, BGEI, BLTI).
        /// <summary>
        /// BLEI/BGTI/BGEI/BLTI rs, rd, immediate, labelname
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override long VisitBTypeInstruction6Label(MIPSAssemblyParser.BTypeInstruction6LabelContext context)
        {
            // The label name o4 keeps its case and must match a LabelName entry exactly; only the
            // opcode and the register names are uppercased below.
            string o = context.OPCODE_BTYPE6().GetText();
            string o1 = context.rs().GetText();
            string o2 = context.rd().GetText();
            string o3 = context.imm().GetText();
            string o4 = context.labelname().GetText();
            // Address of the first word this pseudo instruction writes. It is read before any
            // write, and the branch offset below is measured from it.
            long a = prg.fs.Position;

            // While the error flag is set, this visit writes nothing and leaves ln and lo
            // untouched.
            if (Debugger.IsErrorAvailable)
                return base.VisitBTypeInstruction6Label(context);

            o = o.ToUpper();
            o1 = o1.ToUpper();
            o2 = o2.ToUpper();

            // The search below moves the shared ln and lo down. Saving them lets the end of the
            // method restore them, so the next instruction searches again from the same top index.
            int savedLn = ln;
            int savedLo = lo;

            // Match the label name to correct one:
            #region Get correct label name
            if (ln != 0)
                while ((LabelName[ln] != o4))
                    ln--;

            // When ln starts at 0 the search above is skipped and index 0 is used without
            // comparing. lo then steps down until it equals ln, so lo must start at or above ln.
            // Both end at the highest index, at or below the start, that holds this name.
            while (lo != ln)
                lo--;
            #endregion

            // s5 receives each 32-bit compare word built below. s1, s2 and s3 are only cleared
            // after each write.
            BitArray s0 = new BitArray(11);
            BitArray s1 = new BitArray(16);
            BitArray s2 = new BitArray(21);
            BitArray s3 = new BitArray(26);
            BitArray s4 = new BitArray(5);
            BitArray s5 = new BitArray(32);
            s4.SetAll(false);

            // p holds the 6-bit opcode, p1 the rs field and p3 the rd field. These plus a 16-bit
            // immediate make each compare word: 6 + 5 + 5 + 16 = 32 bits.
            BitArray p = new BitArray(6);
            BitArray p1 = new BitArray(5);
            BitArray p3 = new BitArray(5);

            // p gets the compare word's opcode here. Further down, PseudoInstrLIArg2 overwrites p
            // with the branch opcode, so every compare word must be written before that call.
            Instruction.PseudoInstrLIArg1(p, o);
            Instruction.CheckReg(p3, o2);
            Instruction.CheckReg(p1, o1);

            // lo now points at the matched label, so b is that label's address.
            long b = LabelOffset[lo];
            // Counted in 4-byte words, relative to the word after the branch word, which is the
            // second word written (the third for BGEI and BLTI). Example: a = 0x100 and label at
            // 0x120 give (0x120 - 0x108) / 4 = 6.
            long d = (b - (a + (o == "BGEI" || o == "BLTI" ? 12 : 8))) / 4;
            // On a little-endian host c[0] is the low byte of d and c[1] the next one. Only these
            // two are written at the end, so just the low 16 bits of d reach the output. Example:
            // a backward label giving d = -6 yields c[1] = 0xFF and c[0] = 0xFA.
            byte[] c = BitConverter.GetBytes(d);

            // Check if the immediate is prefixed:
            Prefix = Assembler.PrefixCheck(o3);

            // slti takes the immediate + 1: rs > imm is rs >= imm + 1, and rs <= imm is rs < imm + 1.
            if (o == "BGTI" || o == "BLEI")
            {
                #region setup for BLEI/BGTI;
                #region # Check
                // Decimal immediate: after PrefixReplace it is padded to four characters and
                // converted by DecimalToHex. The resulting hex value plus one is what gets packed.
                if (Prefix == "#")
                {
                    o3 = Assembler.PrefixReplace(o3);

                    // Padding chain: text of length 1 gets three leading zeros and reaches length
                    // 4, so the later length checks do not fire. For example, 7 becomes 0007 and
                    // 42 becomes 0042. Text of four or more characters passes unchanged.
                    if (o3.Length == 1)
                        o3 = o3.Insert(o3.Length - 1, "000");

                    if (o3.Length == 2)
                        o3 = o3.Insert(o3.Length - 2, "00");

                    if (o3.Length == 3)
                        o3 = o3.Insert(o3.Length - 3, "0");

                    o3 = Assembler.DecimalToHex(o3);

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    // ToString("X4") gives at least four hex digits. Example: padded text 000F
                    // parses as 15, adding one gives 16, and 0010 is converted into the 16-bit
                    // immediate.
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray((Convert.ToInt64(o3, 16) + 1).ToString("X4")));
                    // The word is the opcode, then rs from p1, then rd from p3, then the
                    // immediate. Writing 4 bytes appends exactly one word and advances the stream
                    // position by 4.
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    // Clear the bitarrays to avoid additional entries:
                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);
                }
                #endregion

                #region % Check
                // Binary immediate: the same padding is applied, then BinaryToHex converts the
                // text before the plus-one packing.
                if (Prefix == "%")
                {
                    o3 = Assembler.PrefixReplace(o3);

                    if (o3.Length == 1)
                        o3 = o3.Insert(o3.Length - 1, "000");

                    if (o3.Length == 2)
                        o3 = o3.Insert(o3.Length - 2, "00");

                    if (o3.Length == 3)
                        o3 = o3.Insert(o3.Length - 3, "0");

                    o3 = Assembler.BinaryToHex(o3);

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray((Convert.ToInt64(o3, 16) + 1).ToString("X4")));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);
                }
                #endregion

                #region 0x or $ Check
                // Hex immediate: the padded text is already hex, so Convert.ToInt64 parses it
                // directly with base 16 before adding one.
                if (Prefix == "0x" || Prefix == "$")
                {
                    o3 = Assembler.PrefixReplace(o3);

                    if (o3.Length == 1)
                        o3 = o3.Insert(o3.Length - 1, "000");

                    if (o3.Length == 2)
                        o3 = o3.Insert(o3.Length - 2, "00");

                    if (o3.Length == 3)
                        o3 = o3.Insert(o3.Length - 3, "0");

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray((Convert.ToInt64(o3, 16) + 1).ToString("X4")));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);
                }
                #endregion
                #endregion
            }

            // BGEI and BLTI write two words before the branch, which is why the offset above adds
            // 12 for them instead of 8. The first word packs the immediate without the plus one.
            // The second word reuses the same opcode, puts rd in both register fields and uses
            // immOne as its immediate.
            if (o == "BGEI" || o == "BLTI")
            {
                #region setup for BGEI/BLTI;
                #region # Check
                if (Prefix == "#")
                {
                    o3 = Assembler.PrefixReplace(o3);

                    if (o3.Length == 1)
                        o3 = o3.Insert(o3.Length - 1, "000");

                    if (o3.Length == 2)
                        o3 = o3.Insert(o3.Length - 2, "00");

                    if (o3.Length == 3)
                        o3 = o3.Insert(o3.Length - 3, "0");

                    o3 = Assembler.DecimalToHex(o3);

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    // The decoded hex text goes straight into the immediate field, with no
                    // increment, unlike the BGTI/BLEI path.
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray(o3));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);

                    // immOne is a 16-bit immediate with only index 15 set, built fresh for each
                    // second word.
                    BitArray immOne = new BitArray(16);
                    immOne.SetAll(false);
                    immOne.Set(15, true);
                    // p3 (rd) fills both register fields of this word, where the first word had rs
                    // and then rd.
                    arg0 = Assembler.Append(p, p3);
                    arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, immOne);
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);
                }
                #endregion

                #region % Check
                // Binary immediate: the same two words as the # case, with BinaryToHex in place of
                // DecimalToHex.
                if (Prefix == "%")
                {
                    o3 = Assembler.PrefixReplace(o3);

                    if (o3.Length == 1)
                        o3 = o3.Insert(o3.Length - 1, "000");

                    if (o3.Length == 2)
                        o3 = o3.Insert(o3.Length - 2, "00");

                    if (o3.Length == 3)
                        o3 = o3.Insert(o3.Length - 3, "0");

                    o3 = Assembler.BinaryToHex(o3);

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray(o3));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);

                    BitArray immOne = new BitArray(16);
                    immOne.SetAll(false);
                    immOne.Set(15, true);
                    arg0 = Assembler.Append(p, p3);
                    arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, immOne);
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);
                }
                #endregion

                #region 0x or $ Check
                // Hex immediate for BGEI/BLTI: padded as before and then cut to its last four
                // characters so the immediate stays 16 bits.
                if (Prefix == "0x" || Prefix == "$")
                {
                    o3 = Assembler.PrefixReplace(o3);

                    if (o3.Length == 1)
                        o3 = o3.Insert(o3.Length - 1, "000");

                    if (o3.Length == 2)
                        o3 = o3.Insert(o3.Length - 2, "00");

                    if (o3.Length == 3)
                        o3 = o3.Insert(o3.Length - 3, "0");
                    // Keeps only the last four hex digits. For example, 12345 becomes 2345, while
                    // text already padded to four passes unchanged.
                    o3 = o3.Substring(o3.Length - 4);

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray(o3));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);

                    BitArray immOne = new BitArray(16);
                    immOne.SetAll(false);
                    immOne.Set(15, true);
                    arg0 = Assembler.Append(p, p3);
                    arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, immOne);
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);
                }
                #endregion
                #endregion
            }

            // From here p holds the branch opcode. Of the earlier register fields, only rd is used
            // again, read afresh into p8.
            Instruction.PseudoInstrLIArg2(p, o);
            BitArray p7 = new BitArray(5);
            BitArray p8 = new BitArray(5);

            p7.SetAll(false);
            p8.SetAll(false);
            // The branch word has p7 all clear and p8 the rd that the compare word wrote.
            Instruction.CheckReg(p8, o2);

            // 6 + 5 + 5 = 16 bits, so exactly two bytes come from this array, and the two offset
            // bytes follow to complete the word.
            BitArray arg2 = Assembler.Append(p, p7);
            BitArray arg3 = Assembler.Append(arg2, p8);
            prg.fs.Write(Assembler.ToByteArray(arg3), 0, 2);
            // The offset is written high byte first, c[1] and then c[0]. Example from the existing
            // case: d = 6 writes 0x00 and then 0x06.
            prg.fs.WriteByte(c[1]);
            prg.fs.WriteByte(c[0]);

            // Set them back to the values as before:
            ln = savedLn;
            // Restoring both indices keeps ln and lo at the top of the label lists for the next
            // visit. Without this, each search would start at the previous match and could not
            // reach labels stored above it.
            lo = savedLo;

            // The result comes from the base visitor; this method's own output is only the bytes
            // written to prg.fs.
            return base.VisitBTypeInstruction6Label(context);
        }

        /// <summary>
        /// BEQI/BNEI rs, rd, immediate, labelname
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override long VisitBTypeInstruction7Label(MIPSAssemblyParser.BTypeInstruction7LabelContext context)
        {
            // BEQI and BNEI write one compare word and one branch word, which is why the offset
            // further down is measured from a + 8.
            string o = context.OPCODE_BTYPE7().GetText();
            string o1 = context.rs().GetText();
            string o2 = context.rd().GetText();
            string o3 = context.imm().GetText();
            string o4 = context.labelname().GetText();
            // a is read before the compare word is written, so it addresses the first of the two
            // words.
            long a = prg.fs.Position;

            o = o.ToUpper();
            o1 = o1.ToUpper();
            o2 = o2.ToUpper();

            if (Debugger.IsErrorAvailable)
                return base.VisitBTypeInstruction7Label(context);

            // Saved for the same reason as in the BTYPE6 visit, because the label search below
            // moves the shared indices.
            int savedLn = ln;
            int savedLo = lo;

            // Match the label name to correct one:
            #region Get correct label name
            if (ln != 0)
                while ((LabelName[ln] != o4))
                    ln--;

            // This is the same search as before: lo ends equal to ln at the highest matching
            // index, and when ln starts at 0, index 0 is used without comparing.
            while (lo != ln)
                lo--;
            #endregion

            BitArray s0 = new BitArray(11);
            BitArray s1 = new BitArray(16);

            BitArray s4 = new BitArray(5);
            BitArray s5 = new BitArray(32);
            s4.SetAll(false);

            // p1 takes rs and p3 takes rd. p3 is reused as the register field of the branch word
            // further down.
            BitArray p = new BitArray(6);
            BitArray p1 = new BitArray(5);
            BitArray p3 = new BitArray(5);

            Instruction.PseudoInstrLIArg1(p, o);
            Instruction.CheckReg(p1, o1);
            Instruction.CheckReg(p3, o2);

            // Check if the immediate is prefixed:
            Prefix = Assembler.PrefixCheck(o3);

            // BEQI and BNEI build their compare word identically, with no increment on the
            // immediate. They differ only in the opcodes set by PseudoInstrLIArg1 and
            // PseudoInstrLIArg2.
            if (o == "BEQI")
            {
                #region setup for BEQI;
                // # Check
                if (Prefix == "#")
                {
                    // Decimal immediate: the text is padded to four characters, for example 123
                    // becomes 0123, then DecimalToHex converts it and it is packed unchanged.
                    o3 = Assembler.PrefixReplace(o3);

                    if (o3.Length == 1)
                        o3 = o3.Insert(o3.Length - 1, "000");

                    if (o3.Length == 2)
                        o3 = o3.Insert(o3.Length - 2, "00");

                    if (o3.Length == 3)
                        o3 = o3.Insert(o3.Length - 3, "0");

                    o3 = Assembler.DecimalToHex(o3);

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray(o3));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);
                }

                // % Check
                if (Prefix == "%")
                {
                    // Binary immediate: the same padding, then BinaryToHex converts the text
                    // before packing.
                    o3 = Assembler.PrefixReplace(o3);

                    if (o3.Length == 1)
                        o3 = o3.Insert(o3.Length - 1, "000");

                    if (o3.Length == 2)
                        o3 = o3.Insert(o3.Length - 2, "00");

                    if (o3.Length == 3)
                        o3 = o3.Insert(o3.Length - 3, "0");

                    o3 = Assembler.BinaryToHex(o3);

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray(o3));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);
                }

                // 0x or $ Check
                if (Prefix == "0x" || Prefix == "$")
                {
                    o3 = Assembler.PrefixReplace(o3);

                    if (o3.Length == 1)
                        o3 = o3.Insert(o3.Length - 1, "000");

                    if (o3.Length == 2)
                        o3 = o3.Insert(o3.Length - 2, "00");

                    if (o3.Length == 3)
                        o3 = o3.Insert(o3.Length - 3, "0");
                    // Keeps the last four hex digits. For example, text 12345 leaves 2345, so the
                    // immediate field stays 16 bits.
                    o3 = o3.Substring(o3.Length - 4);

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray(o3));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);
                }
                #endregion
            }

            // BNEI: same compare-word layout and prefix handling as BEQI above.
            if (o == "BNEI")
            {
                #region setup for BNEI;
                // # Check
                if (Prefix == "#")
                {
                    o3 = Assembler.PrefixReplace(o3);

                    if (o3.Length == 1)
                        o3 = o3.Insert(o3.Length - 1, "000");

                    if (o3.Length == 2)
                        o3 = o3.Insert(o3.Length - 2, "00");

                    if (o3.Length == 3)
                        o3 = o3.Insert(o3.Length - 3, "0");

                    o3 = Assembler.DecimalToHex(o3);

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray(o3));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);
                }

                // % Check
                if (Prefix == "%")
                {
                    o3 = Assembler.PrefixReplace(o3);

                    if (o3.Length == 1)
                        o3 = o3.Insert(o3.Length - 1, "000");

                    if (o3.Length == 2)
                        o3 = o3.Insert(o3.Length - 2, "00");

                    if (o3.Length == 3)
                        o3 = o3.Insert(o3.Length - 3, "0");

                    o3 = Assembler.BinaryToHex(o3);

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray(o3));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);
                }

                // 0x or $ Check
                if (Prefix == "0x" || Prefix == "$")
                {
                    o3 = Assembler.PrefixReplace(o3);

                    if (o3.Length == 1)
                        o3 = o3.Insert(o3.Length - 1, "000");

                    if (o3.Length == 2)
                        o3 = o3.Insert(o3.Length - 2, "00");

                    if (o3.Length == 3)
                        o3 = o3.Insert(o3.Length - 3, "0");
                    o3 = o3.Substring(o3.Length - 4);

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray(o3));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);
                }
                #endregion
            }

            // p becomes the branch opcode. The compare word must already be written at this point,
            // because it used the first opcode held in p.
            Instruction.PseudoInstrLIArg2(p, o);

            long b = LabelOffset[lo];
            // Measured from a + 8, the word after the branch word. Example: a = 0x100 and label at
            // 0x120 give (0x120 - 0x108) / 4 = 6.
            long d = (b - (a + 8)) / 4;
            // Only c[1] and c[0], the low two bytes of d on a little-endian host, are written
            // below.
            byte[] c = BitConverter.GetBytes(d);

            // The branch tests p3, which the compare word set to rs xor the immediate, against zero.
            BitArray arg2 = Assembler.Append(p, new BitArray(5));
            // Layout: the 6-bit opcode, five clear bits, then the 5-bit rd field, giving the 16
            // bits written as two bytes before the offset.
            BitArray arg6 = Assembler.Append(arg2, p3);
            prg.fs.Write(Assembler.ToByteArray(arg6), 0, 2);
            // Example: a label at 0x0F0 with a = 0x100 gives d = (0xF0 - 0x108) / 4 = -6, so 0xFF
            // and then 0xFA are written.
            prg.fs.WriteByte(c[1]);
            prg.fs.WriteByte(c[0]);

            // Set them back to the values as before:
            ln = savedLn;
            // Restored so the next label visit searches again from the same top indices.
            lo = savedLo;

            return base.VisitBTypeInstruction7Label(context);
        }
        #endregion

        #region PSEUDO instructions where only certain things are filled in.
        /// <summary>
        /// JMP/JAL labelname
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override long VisitJTypeInstructionLabel(MIPSAssemblyParser.JTypeInstructionLabelContext context)
        {
            // JMP and JAL write a single 32-bit word: a 6-bit opcode followed by bits derived from
            // the label's offset.
            string o = context.OPCODE_JTYPE().GetText();
            string o1 = context.labelname().GetText();

            o = o.ToUpper();

            if (Debugger.IsErrorAvailable)
                return base.VisitJTypeInstructionLabel(context);

            // Saved because the label search below moves the shared indices; they are restored
            // before returning.
            int savedLn = ln;
            int savedLo = lo;

            // Match the label name to correct one:
            #region Get correct label name
            if (ln != 0)
                while ((LabelName[ln] != o1))
                    ln--;

            // Same search as the branch visits: the highest index at or below ln with an exact
            // name match, or index 0 when ln starts at 0.
            while (lo != ln)
                lo--;
            #endregion

            BitArray s0 = new BitArray(6);
            BitArray s1 = new BitArray(26);

            // The label offset as uppercase hex text with no padding; for example, 0x120 becomes
            // 120. Its digit count matches the shift chosen below.
            s1 = Assembler.ConvertHexToBitArray(LabelOffset[lo].ToString("X"));

            BitArray p3 = new BitArray(32);

            // CurrInstr fills the 6-bit opcode for the JMP or JAL text in o.
            Instruction.CurrInstr(s0, o);

            // tNum is the integer read back from the bit array of the hex text. The shifts below
            // move it according to how many hex digits the offset has.
            int tNum = Assembler.getIntFromBitArray(s1);

            // num is the same offset as an unsigned value, used only to choose the shift.
            ulong num = (ulong) LabelOffset[lo];

            // For offsets 0x0 to 0xF this test and the next both match, so the shift totals 24.
            // From 0x10 upward exactly one test matches, and the shift is 4 × (7 − digit count):
            // 0x120 has three digits and is shifted by 16, 0x12345 by 8. Above 0xFFFFFF no shift
            // is applied.
            if (num >= 0x0 & num <= 0xF)
                tNum <<= 4;

            if (num >= 0x0 & num <= 0xFF)
                tNum <<= 20;

            if (num >= 0x100 & num <= 0xFFF)
                tNum <<= 16;

            if (num >= 0x1000 & num <= 0xFFFF)
                tNum <<= 12;

            if (num >= 0x10000 & num <= 0xFFFFF)
                tNum <<= 8;

            if (num >= 0x100000 & num <= 0xFFFFFF)
                tNum <<= 4;

            // IntToBinary turns the shifted value back into the bits appended after the opcode.
            s1 = Assembler.IntToBinary(tNum);

            p3 = Assembler.Append(s0, s1);
            // Exactly one 4-byte word per JMP or JAL with a label.
            prg.fs.Write(Assembler.ToByteArray(p3), 0, 4);

            // Set them back to the values as before:
            ln = savedLn;
            lo = savedLo;

            return base.VisitJTypeInstructionLabel(context);
        }

        /// <summary>
        /// BLEI/BGTI/BGEI/BLTI rs, rd, VARIABLENAME, branchoffset
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override long VisitBTypeInstruction6Variable(MIPSAssemblyParser.BTypeInstruction6VariableContext context)
        {
            // Produces the same words as the BTYPE6 label visit. The difference is that the
            // immediate comes from a variable's value and the branch target is the literal
            // branchoffset rather than a label address.
            string o = context.OPCODE_BTYPE6().GetText();
            string o1 = context.rs().GetText();
            string o2 = context.rd().GetText();
            string o4 = context.varname().GetText();
            string o5 = context.branchoffset().GetText();
            // Address of the first word written. The literal target below is compared with it in
            // the same units.
            long a = prg.fs.Position;
            
            o = o.ToUpper();
            o1 = o1.ToUpper();
            o2 = o2.ToUpper();

            if (Debugger.IsErrorAvailable)
                return base.VisitBTypeInstruction6Variable(context);

            // Pad the Branching Offset for the case where its 1 at Writing.
            o5 = Assembler.PrefixReplace(o5);

            // After PrefixReplace, the offset is padded to eight characters; for example, 1C
            // becomes 0000001C. The length checks form a chain, so only one of them fires, and
            // text of eight or more characters passes unchanged.
            if (o5.Length == 1)
                o5 = o5.Insert(o5.Length - 1, "0000000");

            if (o5.Length == 2)
                o5 = o5.Insert(o5.Length - 2, "000000");

            if (o5.Length == 3)
                o5 = o5.Insert(o5.Length - 3, "00000");

            if (o5.Length == 4)
                o5 = o5.Insert(o5.Length - 4, "0000");

            if (o5.Length == 5)
                o5 = o5.Insert(o5.Length - 5, "000");

            if (o5.Length == 6)
                o5 = o5.Insert(o5.Length - 6, "00");

            if (o5.Length == 7)
                o5 = o5.Insert(o5.Length - 7, "0");

            // Get Variable Name
            vn = MIPSAssemblyListener.vn;
            // vn and vo are reloaded from MIPSAssemblyListener on every visit, so walking them
            // down here needs no restore, unlike ln and lo.
            vo = MIPSAssemblyListener.vo;

            // Walks down to the last variable with this exact (case-sensitive) name. An absent
            // name was reported by MIPSAssemblyFinalListener, so the visit returned above.
            while (VariableName[vn] != o4)
                vn--;

            // vo steps down until it equals vn, so it must start at or above vn. Both then index
            // the last definition of the variable.
            while (vo != vn)
                vo--;

            BitArray s0 = new BitArray(11);
            BitArray s1 = new BitArray(16);
            BitArray s2 = new BitArray(21);
            BitArray s3 = new BitArray(26);
            BitArray s4 = new BitArray(5);
            BitArray s5 = new BitArray(32);
            s4.SetAll(false);

            // Same fields as the label form: p for the opcode, p1 for rs, p3 for rd.
            BitArray p = new BitArray(6);
            BitArray p1 = new BitArray(5);
            BitArray p3 = new BitArray(5);

            Instruction.PseudoInstrLIArg1(p, o);
            Instruction.CheckReg(p3, o2);
            Instruction.CheckReg(p1, o1);

            // HexLiteral2signed turns the padded hex text into a signed value, which takes the
            // place of the label address b used in the label form.
            long offset = Assembler.HexLiteral2signed(o5);

            // Example: BLTI at a = 0x100 with offset 0x130 gives (0x130 - 0x10C) / 4 = 9, while
            // BGTI at the same place gives (0x130 - 0x108) / 4 = 10.
            long d = (offset - (a + (o == "BGEI" || o == "BLTI" ? 12 : 8))) / 4;
            byte[] c = BitConverter.GetBytes(d);

            // Get the correct Variable's address/hijack offset:

            HijackedOffset = VariableValue[vo];

            // Check if hijack offset is prefixed:
            Prefix = Assembler.PrefixCheck(HijackedOffset);

            // Same encoding as the immediate label form. The variable's offset text takes the
            // place of the immediate and goes through the same prefix decoding and four-character
            // padding.
            // slti takes the immediate + 1: rs > imm is rs >= imm + 1, and rs <= imm is rs < imm + 1.
            if (o == "BGTI" || o == "BLEI")
            {
                #region setup for BLEI/BGTI;
                #region # Check
                // Decimal value text: padded, converted by DecimalToHex, then packed plus one, as
                // in the label form.
                if (Prefix == "#")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);

                    if (HijackedOffset.Length == 1)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000");

                    if (HijackedOffset.Length == 2)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00");

                    if (HijackedOffset.Length == 3)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0");

                    HijackedOffset = Assembler.DecimalToHex(HijackedOffset);

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray((Convert.ToInt64(HijackedOffset, 16) + 1).ToString("X4")));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);
                }
                #endregion

                #region % Check
                // Binary value text: padded and converted by BinaryToHex before the plus-one
                // packing.
                if (Prefix == "%")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);

                    if (HijackedOffset.Length == 1)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000");

                    if (HijackedOffset.Length == 2)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00");

                    if (HijackedOffset.Length == 3)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0");

                    HijackedOffset = Assembler.BinaryToHex(HijackedOffset);

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray((Convert.ToInt64(HijackedOffset, 16) + 1).ToString("X4")));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);
                }
                #endregion

                #region 0x or $ Check
                if (Prefix == "0x" || Prefix == "$")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);

                    if (HijackedOffset.Length == 1)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000");

                    if (HijackedOffset.Length == 2)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00");

                    if (HijackedOffset.Length == 3)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0");

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    // Example: value text 1F pads to 001F, and 31 + 1 = 32 goes into the 16-bit
                    // immediate as 0020.
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray((Convert.ToInt64(HijackedOffset, 16) + 1).ToString("X4")));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);
                }
                #endregion
                #endregion
            }

            // Two words precede the branch word, and the offset above already adds 12 for these
            // opcodes.
            if (o == "BGEI" || o == "BLTI")
            {
                #region setup for BGEI/BLTI;
                #region # Check
                if (Prefix == "#")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);

                    if (HijackedOffset.Length == 1)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000");

                    if (HijackedOffset.Length == 2)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00");

                    if (HijackedOffset.Length == 3)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0");

                    HijackedOffset = Assembler.DecimalToHex(HijackedOffset);

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    // Clear the bitarrays:
                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);

                    // Second word: the same opcode, rd in both register fields, and immOne, with
                    // only index 15 set, as the immediate.
                    BitArray immOne = new BitArray(16);
                    immOne.SetAll(false);
                    immOne.Set(15, true);
                    arg0 = Assembler.Append(p, p3);
                    arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, immOne);
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);
                }
                #endregion

                #region % Check
                if (Prefix == "%")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);

                    if (HijackedOffset.Length == 1)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000");

                    if (HijackedOffset.Length == 2)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00");

                    if (HijackedOffset.Length == 3)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0");

                    HijackedOffset = Assembler.BinaryToHex(HijackedOffset);

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);

                    BitArray immOne = new BitArray(16);
                    immOne.SetAll(false);
                    immOne.Set(15, true);
                    arg0 = Assembler.Append(p, p3);
                    arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, immOne);
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);
                }
                #endregion

                #region 0x or $ Check
                if (Prefix == "0x" || Prefix == "$")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);

                    if (HijackedOffset.Length == 1)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000");

                    if (HijackedOffset.Length == 2)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00");

                    if (HijackedOffset.Length == 3)
                        HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0");
                    // Keeps the last four hex digits of the value text so it fits the 16-bit
                    // immediate field.
                    HijackedOffset = HijackedOffset.Substring(HijackedOffset.Length - 4);

                    BitArray arg0 = Assembler.Append(p, p1);
                    BitArray arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);

                    BitArray immOne = new BitArray(16);
                    immOne.SetAll(false);
                    immOne.Set(15, true);
                    arg0 = Assembler.Append(p, p3);
                    arg1 = Assembler.Append(arg0, p3);
                    s5 = Assembler.Append(arg1, immOne);
                    prg.fs.Write(Assembler.ToByteArray(s5), 0, 4);

                    arg0.SetAll(false);
                    arg1.SetAll(false);
                    s1.SetAll(false);
                    s2.SetAll(false);
                    s3.SetAll(false);
                    s5.SetAll(false);
                }
                #endregion
                #endregion
            }

            // Branch word: the branch opcode, five clear bits and rd, followed by the 16-bit
            // offset written high byte first.
            Instruction.PseudoInstrLIArg2(p, o);
            BitArray p7 = new BitArray(5);
            BitArray p8 = new BitArray(5);

            p7.SetAll(false);
            p8.SetAll(false);
            Instruction.CheckReg(p8, o2);

            BitArray arg2 = Assembler.Append(p, p7);
            BitArray arg3 = Assembler.Append(arg2, p8);
            // Two bytes for the 16 bits of opcode and register fields; c[1] and c[0] complete the
            // word.
            prg.fs.Write(Assembler.ToByteArray(arg3), 0, 2);
            prg.fs.WriteByte(c[1]);
            prg.fs.WriteByte(c[0]);

            // ln and lo are never moved in this visit and vn and vo are reloaded on the next one,
            // so no indices need restoring here.
            return base.VisitBTypeInstruction6Variable(context);
        }
        #endregion
    }
}
