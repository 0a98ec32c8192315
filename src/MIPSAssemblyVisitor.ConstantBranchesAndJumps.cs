/*
 * Encodes compare-and-branch pseudo-instructions, a register clear, an absolute jump and a
 * register jump as 32-bit words, written to prg.fs at its current position. Each visit reads the
 * operand text from the parse context. If Debugger.IsErrorAvailable is set, it returns without
 * writing; otherwise it builds the fields as BitArrays, joins them with Assembler.Append and
 * writes the bytes. The branch forms find a variable's value by walking VariableName and
 * VariableValue backwards from indexes the listener left. The label forms walk LabelName and
 * LabelOffset the same way and then restore ln and lo. These forms write one or two compare words,
 * using the opcode from PseudoInstrLIArg1, and then a branch word, using the opcode from
 * PseudoInstrLIArg2, so all compare words must be written before opcodeField is overwritten.
 */
using System;
using System.Collections;
namespace BelnoVia
{ 
        partial class MIPSAssemblyVisitor : MIPSAssemblyBaseVisitor<long>
    {
        // FUNCTIONS FOR OUTPUT
        //variable for target and link and label variable lookup



 
        public override long VisitBTypeInstruction7Variable(MIPSAssemblyParser.BTypeInstruction7VariableContext context)
        {
            
            
            //store argument1 = opcode, argument2 = rs, argument3 = rd, argument4 = hex literal, argument5 = variablename

            string arg1 = context.OPCODE_BTYPE7().GetText();
            // One source line here yields two 4-byte words: a BEQI or BNEI compare of the rs
            // register against a named variable's value, then a branch to an absolute hex target.
            // The branch offset is measured from where the first of the two words starts.
            string arg2 = context.rs().GetText();
            string arg3 = context.rd().GetText();
            string arg5 = context.varname().GetText();
            string arg4 = context.branchoffset().GetText();
            // position is the stream offset of the compare word. It must be read before any Write,
            // because the offset calculation below counts from this point and the branch word sits
            // 4 bytes after it.
            long position = prg.fs.Position;
            // PrefixReplace removes the literal's prefix and leaves the bare digits, which the
            // steps below pad to eight characters.
            arg4 = Assembler.PrefixReplace(arg4);
            arg1 = arg1.ToUpper();
            arg2 = arg2.ToUpper();
            arg3 = arg3.ToUpper();
            // When an error was already recorded, nothing is written for this line and the operand
            // text read above is discarded. Because no search runs, vn, vo, ln and lo are left as
            // they were.
            if (Debugger.IsErrorAvailable)
            {
                return base.VisitBTypeInstruction7Variable(context);
            }
            // Each test pads straight to eight digits by inserting zeros at index 0, since Length
            // minus k is 0 when the length is k. Only one test can fire, and the later tests then
            // see length 8. Example: "40" becomes "00000040". Text of eight or more digits, or
            // empty text, passes through unchanged.
            if (arg4.Length == 1) { arg4 = arg4.Insert(arg4.Length - 1, "0000000"); }

            if (arg4.Length == 2) { arg4 = arg4.Insert(arg4.Length - 2, "000000"); }

            if (arg4.Length == 3) { arg4 = arg4.Insert(arg4.Length - 3, "00000"); }

            if (arg4.Length == 4) { arg4 = arg4.Insert(arg4.Length - 4, "0000"); }

            if (arg4.Length == 5) { arg4 = arg4.Insert(arg4.Length - 5, "000"); }

            if (arg4.Length == 6) { arg4 = arg4.Insert(arg4.Length - 6, "00"); }

            if (arg4.Length == 7) { arg4 = arg4.Insert(arg4.Length - 7, "0"); }
            // vn and vo are reloaded from the listener's static counters on every visit, so each
            // search below starts from the newest entry, not from where an earlier visit stopped.
            vn = MIPSAssemblyListener.vn;
            vo = MIPSAssemblyListener.vo;
            string name1 = VariableValue[vo];
            string name = VariableName[vn];
            int name2 = vn;
            var name3 = vo;
            // The search walks backwards from the newest variable index taken from the listener.
            // If a name is declared more than once, the latest declaration wins. An absent name
            // was reported by MIPSAssemblyFinalListener, so the visit returned above.
            while (VariableName[vn] != arg5)
            {
                vn--;
            }
            // The offset index is moved to the name index. This relies on VariableName and
            // VariableValue being parallel arrays filled in step.
            while (vo != vn) { vo--; }
            
            
            
            
            //create all of my ones and zeroes as boolean bits
            

            BitArray comparison = new BitArray(11);

            // The sizes 11, 16, 21, 26 and 32 are the running widths of a 6+5+5+5+5+6 bit layout.
            // comparison, comparison2 and result are each replaced by an Assembler.Append result
            // before they are read.
            BitArray comparison2 = new BitArray(16);

            BitArray label = new BitArray(21);

            BitArray comparison3 = new BitArray(26);
            BitArray zeroField = new BitArray(5);

            BitArray result = new BitArray(32);
            zeroField.SetAll(false);
            BitArray opcodeField = new BitArray(6);

            BitArray rt = new BitArray(5);

            BitArray rs = new BitArray(5);

            BitArray rd = new BitArray(5);
            // opcodeField receives the compare opcode here. PseudoInstrLIArg2 overwrites it with
            // the branch opcode further down, so the compare word has to be built before that
            // call.
            Instruction.PseudoInstrLIArg1(opcodeField, arg1);
            // The rs operand text (arg2) is encoded into the rt array and the rd operand into rd.
            // The rs array stays all zero in this method.
            Instruction.CheckReg(rt,arg2);
            Instruction.CheckReg(rd,arg3);
            // After the index walk, vo points at the same slot as vn, so this is the declared
            // value text of the named variable, prefix included. PrefixCheck reports which of the
            // number forms it uses.
            HijackedOffset = VariableValue[vo];
            Prefix = Assembler.PrefixCheck(HijackedOffset);

            // BEQI and BNEI build identical compare words; only the opcode that PseudoInstrLIArg1
            // and PseudoInstrLIArg2 derive from arg1 differs. If arg1 is neither, or Prefix is
            // none of "#", "%", "0x" and "$", no compare word is written, but the branch word
            // below still is.
            if (arg1 == "BEQI")
            {
                if (Prefix == "#")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    // Zeros go in front until the text has four characters, so "7" becomes "0007"
                    // and a decimal value keeps its meaning. Text that is already four or more
                    // characters long passes through unchanged.
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    // Decimal ("#") text goes through DecimalToHex before ConvertHexToBitArray. "%"
                    // text goes through BinaryToHex, and "0x"/"$" text is passed in as it is.
                    HijackedOffset = Assembler.DecimalToHex(HijackedOffset);
                    // Compare word layout: 6 opcode bits, 5 rt, 5 rd and a 16-bit immediate,
                    // 32 bits in all, written as 4 bytes.
                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray(HijackedOffset));
                    // The whole compare word is written inside its prefix branch, so when a branch
                    // matches, exactly one 4-byte word precedes the branch word. That is what the
                    // position + 8 below assumes.
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);

                }
                if (Prefix == "%")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    // For binary text, the same padding gives at least four bits, one hex digit.
                    // For example, "%101" becomes "0101" before BinaryToHex.
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    HijackedOffset = Assembler.BinaryToHex(HijackedOffset);
                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                }
                if (Prefix == "0x" || Prefix == "$")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    // Keeps the last four hex digits, the 16-bit immediate. The padding above
                    // guarantees at least four, so "ABCDE" becomes "BCDE" and "5" becomes "0005";
                    // higher digits are dropped.
                    HijackedOffset = HijackedOffset.Substring(HijackedOffset.Length - 4);
                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                }
            }
            // The BNEI branches repeat the BEQI steps exactly, one prefix at a time, including the
            // four-digit padding and the hex truncation.
            if (arg1 == "BNEI")
            {
                if (Prefix == "#")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    HijackedOffset = Assembler.DecimalToHex(HijackedOffset);
                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                }
                if (Prefix == "%")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    HijackedOffset = Assembler.BinaryToHex(HijackedOffset);
                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                }
                if (Prefix == "0x" || Prefix == "$")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    HijackedOffset = HijackedOffset.Substring(HijackedOffset.Length - 4);
                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                }
            }
            //create curr instruction opcode.
            Instruction.PseudoInstrLIArg2(opcodeField, arg1);
            //converting the hexliteral to something we can work with.
            long target = Assembler.HexLiteral2signed(arg4);

            // Branch offset in words, relative to the word after the branch, the second word.
            // Example: target 0x40 and position 0x10 give (64 - 24) / 4 = 10. Integer division
            // truncates toward zero, so a target that is not a multiple of 4 away loses its
            // remainder.
            long offsetvalue = ((target  - (position + 8)) / 4);

            // BitConverter.GetBytes returns the long's eight bytes in machine byte order; on a
            // little-endian machine, the usual case, bytes[0] is the lowest. Writing bytes[1] and
            // then bytes[0] stores the low 16 bits high byte first. Example: target 0x10 at
            // position 0x40 gives (16 - 72) / 4 = -14, written as FF F2. Bits above 16 are
            // dropped, so an offset outside -32768..32767 wraps.
            byte[] bytes = BitConverter.GetBytes(offsetvalue);


            //write bytes to the output stream: rd, set to rs xor the immediate, against zero
            comparison = Assembler.Append(opcodeField, new BitArray(5));
            comparison2 = Assembler.Append(comparison, rd);
            // Only the first 2 bytes are written: 6 opcode bits, 5 rt bits and 5 rd bits make
            // exactly 16 bits. The 16-bit immediate follows as two single bytes.
            prg.fs.Write(Assembler.ToByteArray(comparison2), 0, 2);
            prg.fs.WriteByte(bytes[1]);
            prg.fs.WriteByte(bytes[0]);
            // The base call visits the context's children after the words are written, and its
            // result is what this method returns.
            return base.VisitBTypeInstruction7Variable(context);
        }
        public override long VisitBTypeInstruction6LabelVariable(MIPSAssemblyParser.BTypeInstruction6LabelVariableContext context)
        {


            //store argument1 = opcode, argument2 = rs, argument3 = rd, argument4 = variablename , argument5 = label name

            string arg1 = context.OPCODE_BTYPE6().GetText();
            // Encodes BGTI, BLEI, BGEI or BLTI against a variable's value, followed by a branch to
            // a label. BGTI and BLEI write one compare word before the branch; BGEI and BLTI write
            // two. The target comes from the label table instead of a literal.
            string arg2 = context.rs().GetText();
            string arg3 = context.rd().GetText();
            string arg4 = context.varname().GetText();
            string arg5 = context.labelname().GetText();
            // Read before any write. The branch word lands 4 or 8 bytes after this point,
            // depending on how many compare words precede it.
            long position = prg.fs.Position;
            arg1 = arg1.ToUpper();
            arg2 = arg2.ToUpper();
            arg3 = arg3.ToUpper();
            if (Debugger.IsErrorAvailable)
            {
                return base.VisitBTypeInstruction6LabelVariable(context);
            }

            vn = MIPSAssemblyListener.vn;
            vo = MIPSAssemblyListener.vo;
            string name1 = VariableValue[vo];
            string name = VariableName[vn];
            int name2 = vn;
            var name3 = vo;
            // Same backward search as in the variable-only form; an unknown name was reported
            // before it.
            while (VariableName[vn] != arg4)
            {
                vn--;
            }
            while (vo != vn) { vo--; }

            // ln and lo are fields that the label search moves downward. They are saved here and
            // put back after the compare words, so the next visit starts again from the newest
            // label.
            int savedLn = ln;
            int savedLo = lo;
            // When ln is 0 there is no label to search; an unknown label was reported before this.
            if (ln != 0)
            {
                // The search starts at the newest label, so the last definition of a repeated
                // label is the one used.
                while (LabelName[ln] != arg5) { ln--; }
            }
            // LabelOffset is indexed in step with LabelName, so lo is walked down to the index the
            // name search found. When ln is 0 the search is skipped, and lo is brought down to 0
            // as well.
            while (lo != ln) { lo--; }

            //create all of my ones and zeroes as boolean bits


            BitArray comparison = new BitArray(11);

            BitArray comparison2 = new BitArray(16);

            BitArray label = new BitArray(21);

            BitArray comparison3 = new BitArray(26);
            BitArray zeroField = new BitArray(5);

            BitArray result = new BitArray(32);
            zeroField.SetAll(false);
            BitArray opcodeField = new BitArray(6);

            BitArray rt = new BitArray(5);

            BitArray rs = new BitArray(5);

            BitArray rd = new BitArray(5);

            BitArray branch = new BitArray(6);
            // The compare opcode from arg1 goes into opcodeField. It stays there through every
            // compare word, including the second BGEI/BLTI word, until PseudoInstrLIArg2 replaces
            // it.
            Instruction.PseudoInstrLIArg1(opcodeField, arg1);
            // rd gets arg3 and rt gets arg2. rd is the register the compare word writes and the
            // branch word later tests.
            Instruction.CheckReg(rd, arg3);
            Instruction.CheckReg(rt, arg2);

            // The offset is computed before any compare word is written, from the position read at
            // the start. Example: BGEI at 0x100 to a label at 0x80 gives (128 - 268) / 4 = -35,
            // written as FF DD. BGTI at 0x100 to a label at 0x120 gives (288 - 264) / 4 = 6.
            long labelAddress = LabelOffset[lo];
            long offsetvalue = ((labelAddress  - (position + (arg1 == "BGEI" || arg1 == "BLTI" ? 12 : 8))) / 4);
            byte[] bytes = BitConverter.GetBytes(offsetvalue);

            // The variable's value text, prefix included, which selects the conversion branch
            // below.
            HijackedOffset = VariableValue[vo];
            Prefix = Assembler.PrefixCheck(HijackedOffset);
            // The non-short-circuit | is used, but both sides are plain string comparisons, so the
            // result is the same as ||.
            // slti takes the immediate + 1: rs > imm is rs >= imm + 1, and rs <= imm is rs < imm + 1.
            if (arg1 == "BGTI" | arg1 == "BLEI")
            {

                if (Prefix == "#")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    HijackedOffset = Assembler.DecimalToHex(HijackedOffset);

                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    // The converted text is parsed as hex, raised by one and formatted with X4,
                    // which gives at least four uppercase digits. Examples: "0009" becomes "000A"
                    // and "7FFF" becomes "8000".
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray((Convert.ToInt64(HijackedOffset, 16) + 1).ToString("X4")));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                    comparison.SetAll(false);
                    comparison2.SetAll(false);
                    label.SetAll(false);
                    comparison3.SetAll(false);
                    result.SetAll(false);
                }
                if (Prefix == "%")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    // Binary text follows the same route: pad to four bits, convert to hex, then
                    // add one before the field is built.
                    HijackedOffset = Assembler.BinaryToHex(HijackedOffset);

                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray((Convert.ToInt64(HijackedOffset, 16) + 1).ToString("X4")));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                    comparison.SetAll(false);
                    comparison2.SetAll(false);
                    label.SetAll(false);
                    comparison3.SetAll(false);
                    result.SetAll(false);
                }
                // This hex path has no Substring to the last four digits. The whole padded value
                // goes through the +1 and X4 formatting, which gives more than four digits when
                // the sum exceeds FFFF.
                if (Prefix == "0x" || Prefix == "$")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }

                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray((Convert.ToInt64(HijackedOffset, 16) + 1).ToString("X4")));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                    comparison.SetAll(false);
                    comparison2.SetAll(false);
                    label.SetAll(false);
                    comparison3.SetAll(false);
                    result.SetAll(false);
                }
            }
            // BGEI and BLTI write the compare word with the value unchanged, then a second word
            // with immediate 1. That second word is why the offset above used position + 12.
            if (arg1 == "BGEI" | arg1 == "BLTI")
            {

                if (Prefix == "#")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    HijackedOffset = Assembler.DecimalToHex(HijackedOffset);

                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                    comparison.SetAll(false);
                    comparison2.SetAll(false);
                    label.SetAll(false);
                    comparison3.SetAll(false);
                    result.SetAll(false);
                    //since method is backwards we need to write an 8 bit unsigned decimal 1 to account the equality in the less than / greater than case.
                    BitArray immOne = new BitArray(16);
                    immOne.SetAll(false);
                    immOne.Set(15, true);
                    // The second word reuses opcodeField, which still holds the compare opcode,
                    // and places rd in both register fields. It therefore reads and writes the
                    // compare result in place.
                    comparison = Assembler.Append(opcodeField, rd);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, immOne);
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                    comparison.SetAll(false);
                    comparison2.SetAll(false);
                    label.SetAll(false);
                    comparison3.SetAll(false);
                    result.SetAll(false);
                }
                if (Prefix == "%")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    // Same two-word sequence as the decimal branch; only the conversion of the
                    // value text differs.
                    HijackedOffset = Assembler.BinaryToHex(HijackedOffset);

                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                    comparison.SetAll(false);
                    comparison2.SetAll(false);
                    label.SetAll(false);
                    comparison3.SetAll(false);
                    result.SetAll(false);
                    //since method is backwards we need to write an 8 bit unsigned decimal 1 to account the equality in the less than / greater than case.
                    BitArray immOne = new BitArray(16);
                    immOne.SetAll(false);
                    immOne.Set(15, true);
                    comparison = Assembler.Append(opcodeField, rd);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, immOne);
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                    comparison.SetAll(false);
                    comparison2.SetAll(false);
                    label.SetAll(false);
                    comparison3.SetAll(false);
                    result.SetAll(false);
                }
                if (Prefix == "0x" || Prefix == "$")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    // Keeps the last four hex digits of the padded text, so only the low 16 bits
                    // of a longer value reach the compare word.
                    HijackedOffset = HijackedOffset.Substring(HijackedOffset.Length - 4);

                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                    comparison.SetAll(false);
                    comparison2.SetAll(false);
                    label.SetAll(false);
                    comparison3.SetAll(false);
                    result.SetAll(false);
                    //since method is backwards we need to write an 8 bit unsigned decimal 1 to account the equality in the less than / greater than case.
                    BitArray immOne = new BitArray(16);
                    immOne.SetAll(false);
                    immOne.Set(15, true);
                    comparison = Assembler.Append(opcodeField, rd);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, immOne);
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                    comparison.SetAll(false);
                    comparison2.SetAll(false);
                    label.SetAll(false);
                    comparison3.SetAll(false);
                    result.SetAll(false);
                }
            }
            // Restores the label cursors saved before the search.
            ln = savedLn;
            lo = savedLo;


            //create curr instruction opcode.
            Instruction.PseudoInstrLIArg2(opcodeField, arg1);

            //write bytes to the output stream

            rs.SetAll(false);
            // For the branch word, rs is cleared and rt is the rd that the compare word wrote.
            rt.SetAll(false);
            // rt is reused from the compare word and reset just above before arg3's register code
            // is encoded into it for the branch word.
            Instruction.CheckReg(rt, arg3);
            comparison = Assembler.Append(opcodeField, rs);
            comparison2 = Assembler.Append(comparison, rt);
            // Only the first two bytes are written: the 16 bits of opcode, rs and rt. The two
            // offset bytes follow high byte first, as in the variable-only form.
            prg.fs.Write(Assembler.ToByteArray(comparison2), 0, 2);
            prg.fs.WriteByte(bytes[1]);
            prg.fs.WriteByte(bytes[0]);
            // Returns the base visitor's result after the children are visited; the written bytes
            // are not reflected in it.
            return base.VisitBTypeInstruction6LabelVariable(context);
        }
        public override long VisitBTypeInstruction7LabelVariable(MIPSAssemblyParser.BTypeInstruction7LabelVariableContext context)
        {


            //store argument1 = opcode, argument2 = rs, argument3 = rd, argument4 = variablename , argument5 = label name

            string arg1 = context.OPCODE_BTYPE7().GetText();
            // Same BEQI/BNEI compare words as the variable-only form, followed by a branch to a
            // label's recorded offset instead of a hex literal.
            string arg2 = context.rs().GetText();
            string arg3 = context.rd().GetText();
            string arg4 = context.varname().GetText();
            string arg5 = context.labelname().GetText();
            long position = prg.fs.Position;
            arg1 = arg1.ToUpper();
            arg2 = arg2.ToUpper();
            arg3 = arg3.ToUpper();
            if (Debugger.IsErrorAvailable)
            {
                return base.VisitBTypeInstruction7LabelVariable(context);
            }

            // The label search runs before the variable search here. The two use separate cursors,
            // ln/lo and vn/vo, so this order does not change either result.
            int savedLn = ln;
            int savedLo = lo;
            if (ln != 0)
            {
                while (LabelName[ln] != arg5) { ln--; }
            }
            while (lo != ln) { lo--; }
            // vn and vo are taken fresh from the listener, as in the other forms, so only ln and
            // lo need saving and restoring.
            vn = MIPSAssemblyListener.vn;
            vo = MIPSAssemblyListener.vo;
            string name1 = VariableValue[vo];
            string name = VariableName[vn];
            int name2 = vn;
            var name3 = vo;
            while (VariableName[vn] != arg4)
            {
                vn--;
            }
            while (vo != vn) { vo--; }


            //create all of my ones and zeroes as boolean bits


            BitArray comparison = new BitArray(11);

            BitArray comparison2 = new BitArray(16);

            BitArray label = new BitArray(21);

            BitArray comparison3 = new BitArray(26);
            BitArray zeroField = new BitArray(5);

            BitArray result = new BitArray(32);
            zeroField.SetAll(false);
            BitArray opcodeField = new BitArray(6);

            BitArray rt = new BitArray(5);

            BitArray rs = new BitArray(5);

            BitArray rd = new BitArray(5);
            Instruction.PseudoInstrLIArg1(opcodeField, arg1);
            // arg2 is encoded into rt and arg3 into rd, matching the field order opcode, rt, rd,
            // immediate of the compare word.
            Instruction.CheckReg(rt, arg2);
            Instruction.CheckReg(rd, arg3);
            HijackedOffset = VariableValue[vo];
            Prefix = Assembler.PrefixCheck(HijackedOffset);
            // If arg1 is neither BEQI nor BNEI, or the prefix is unrecognised, no compare word is
            // written, and the branch offset below still assumes one.
            if (arg1 == "BEQI")
            {
                if (Prefix == "#")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    HijackedOffset = Assembler.DecimalToHex(HijackedOffset);
                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);

                }
                if (Prefix == "%")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    HijackedOffset = Assembler.BinaryToHex(HijackedOffset);
                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                }
                if (Prefix == "0x" || Prefix == "$")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    // Truncates to the last four hex digits, exactly as in the variable-only form.
                    HijackedOffset = HijackedOffset.Substring(HijackedOffset.Length - 4);
                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                }
            }
            if (arg1 == "BNEI")
            {
                if (Prefix == "#")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    HijackedOffset = Assembler.DecimalToHex(HijackedOffset);
                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                }
                if (Prefix == "%")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    HijackedOffset = Assembler.BinaryToHex(HijackedOffset);
                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                }
                if (Prefix == "0x" || Prefix == "$")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    if (HijackedOffset.Length == 1) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 1, "000"); }

                    if (HijackedOffset.Length == 2) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 2, "00"); }

                    if (HijackedOffset.Length == 3) { HijackedOffset = HijackedOffset.Insert(HijackedOffset.Length - 3, "0"); }
                    HijackedOffset = HijackedOffset.Substring(HijackedOffset.Length - 4);
                    comparison = Assembler.Append(opcodeField, rt);
                    comparison2 = Assembler.Append(comparison, rd);
                    result = Assembler.Append(comparison2, Assembler.ConvertHexToBitArray(HijackedOffset));
                    prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
                }
            }
            //create curr instruction opcode.
            Instruction.PseudoInstrLIArg2(opcodeField, arg1);

            // position was captured before the compare word was written, so that write does not
            // shift the offset. The label's offset is read at the lo index found by the search.
            long labelAddress = LabelOffset[lo];
            // Example: label 0x40 and position 0x10 give (64 - 24) / 4 = 10 words.
            long offsetvalue = ((labelAddress  - (position + 8)) / 4);
            
            // As in the variable-only form, bytes[1] and bytes[0] carry the low 16 bits of the
            // offset, and anything beyond 16 bits wraps.
            byte[] bytes = BitConverter.GetBytes(offsetvalue);


            //write bytes to the output stream: rd, set to rs xor the immediate, against zero
            comparison = Assembler.Append(opcodeField, new BitArray(5));
            comparison2 = Assembler.Append(comparison, rd);
            prg.fs.Write(Assembler.ToByteArray(comparison2), 0, 2);
            prg.fs.WriteByte(bytes[1]);
            prg.fs.WriteByte(bytes[0]);
            // The label cursors are restored only on this path. The early error return above
            // leaves them untouched because no search had moved them yet.
            lo = savedLo;
            ln = savedLn;
            // Returns the base visitor's result after visiting the children.
            return base.VisitBTypeInstruction7LabelVariable(context);
        }
        
        public override long VisitClearTypeInstruction(MIPSAssemblyParser.ClearTypeInstructionContext context)
        {


            //store argument1 = opcode, argument2 = rt

            string arg1 = context.OPCODE_CLATYPE().GetText();
            // Encodes a clear of one register as a single word. Its only nonzero parts are that
            // register and the 6-bit code in the last field.
            string arg2 = context.rt().GetText();
            
            arg1 = arg1.ToUpper();
            arg2 = arg2.ToUpper();
            // On a recorded error, nothing is written and the base result is returned.
            if (Debugger.IsErrorAvailable)
            {
                return base.VisitClearTypeInstruction(context);
            }



            //create all of my ones and zeroes as boolean bits


            BitArray comparison = new BitArray(11);

            BitArray comparison2 = new BitArray(16);

            BitArray label = new BitArray(21);

            BitArray comparison3 = new BitArray(26);
            BitArray zeroField = new BitArray(5);

            BitArray result = new BitArray(32);
            zeroField.SetAll(false);
            BitArray opcodeField = new BitArray(6);

            BitArray rt = new BitArray(5);

            BitArray rs = new BitArray(5);

            BitArray rd = new BitArray(5);
            // A new BitArray already starts with every bit false; these calls keep rs and rd zero
            // explicitly.
            rs.SetAll(false);
            rd.SetAll(false);
            // opcodeField, rs, rd and zeroField are all zero. Only rt and the 6-bit function code vary
            // in a clear.
            opcodeField.SetAll(false);
            //reiterating comparison to be able to grab the opcode
            BitArray funct = new BitArray(6);
            // The 6-bit code is placed in a separate array because opcodeField must stay all zero
            // for the leading field.
            Instruction.PseudoInstrLIArg1(funct, arg1);
            Instruction.CheckReg(rt,arg2);
            // Fields are joined in the order opcode, rd, rs, rt, zeroField, funct, which is
            // 6+5+5+5+5+6 = 32 bits. The register from rt lands in the third 5-bit field, after
            // two zero fields.
            comparison = Assembler.Append(opcodeField, rd);
            comparison2 = Assembler.Append(comparison, rs);
            label = Assembler.Append(comparison2, rt);
            comparison3 = Assembler.Append(label, zeroField);
            result = Assembler.Append(comparison3, funct);
            

            //write bytes to the output stream
            prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
            return base.VisitClearTypeInstruction(context);
        }
        public override long VisitJTypeInstruction(MIPSAssemblyParser.JTypeInstructionContext context)
        {


            //store argument1 = opcode, argument2 = target

            string arg1 = context.OPCODE_JTYPE().GetText();
            // Encodes an absolute jump: a 6-bit opcode followed by the address bits taken from the
            // target hex literal.
            string arg2 = context.target().GetText();
            // strip the prefix
            arg2 = Assembler.PrefixReplace(arg2);
            arg1 = arg1.ToUpper();
            if (Debugger.IsErrorAvailable)
            {
                return base.VisitJTypeInstruction(context);
            }
            //arg2 is the hex literal being passed and needs the conditionals to safeguard the error durring bitarray generation.
            if (arg2.Length == 1) { arg2 = arg2.Insert(arg2.Length - 1, "0000000"); }

            // As with the branch literal, each test pads straight to eight hex digits, so "400020"
            // becomes "00400020" and at most one test fires.
            if (arg2.Length == 2) { arg2 = arg2.Insert(arg2.Length - 2, "000000"); }

            if (arg2.Length == 3) { arg2 = arg2.Insert(arg2.Length - 3, "00000"); }

            if (arg2.Length == 4) { arg2 = arg2.Insert(arg2.Length - 4, "0000"); }

            if (arg2.Length == 5) { arg2 = arg2.Insert(arg2.Length - 5, "000"); }

            if (arg2.Length == 6) { arg2 = arg2.Insert(arg2.Length - 6, "00"); }

            if (arg2.Length == 7) { arg2 = arg2.Insert(arg2.Length - 7, "0"); }





            //create all of my ones and zeroes as boolean bits



            //pseudoinstr = 000010
            BitArray opcode = new BitArray(6);
            // The 26-bit construction is replaced at once by ConvertHexToBitArray's result for the
            // eight-digit text.
            BitArray jtarget = new BitArray(26);
            jtarget = Assembler.ConvertHexToBitArray(arg2);
            BitArray result = new BitArray(32);
            // CurrInstr, not PseudoInstrLIArg1, fills the 6-bit opcode from arg1 for this form.
            Instruction.CurrInstr(opcode, arg1);

            // The int holds the bit array's index 0, the high address bit, at bit 0, so the shift
            // drops the top four address bits and the 26 bits after the opcode are address bits
            // 27..2, the word address. Example: 0x00400020 gives 0x100008.
            int conversiontemp = Assembler.getIntFromBitArray(jtarget);
            conversiontemp = (conversiontemp >> 4);
            jtarget = Assembler.IntToBinary(conversiontemp);
            // The opcode is placed first and the converted target after it, and the resulting word
            // is written as 4 bytes.
            result = Assembler.Append(opcode, jtarget);
            
            //write bytes to the output stream
            prg.fs.Write(Assembler.ToByteArray(result), 0, 4);
            return base.VisitJTypeInstruction(context);
        }
        public override long VisitJRTypeInstruction(MIPSAssemblyParser.JRTypeInstructionContext context)
        {
            //store argument1 = opcode, argument2 = rs

            string arg1 = context.OPCODE_JTYPE2().GetText();
            // Encodes a register jump as one word: a zero 6-bit opcode, the rs register, 15 zero
            // bits and a 6-bit function code.
            string arg2 = context.rs().GetText();
            arg1 = arg1.ToUpper();
            arg2 = arg2.ToUpper();
            if (Debugger.IsErrorAvailable)
            {
                return base.VisitJRTypeInstruction(context);
            }



            //create all of my ones and zeroes as boolean bits

            BitArray comparison = new BitArray(11);

            BitArray comparison2 = new BitArray(16);

            BitArray label = new BitArray(21);

            BitArray comparison3 = new BitArray(26);

            BitArray result = new BitArray(32);
            // funct is filled by CurrFunct from the opcode text and becomes the word's last six
            // bits.
            BitArray funct = new BitArray(6);


            // opcodeField is never set, so it holds the 6 zero bits that a new BitArray starts
            // with.
            BitArray opcodeField = new BitArray(6);

            BitArray rs = new BitArray(5);

            // The 15 zero bits fill the three 5-bit fields after rs, so 6 + 5 + 15 + 6 = 32.
            BitArray shamt = new BitArray(15);
            shamt.SetAll(false);
            //function for grabbing the opcode.
            Instruction.CurrFunct(funct, arg1);
            // Only rs carries a register here; every other field except funct is zero.
            Instruction.CheckReg(rs, arg2);
            comparison = Assembler.Append(opcodeField, rs);
            comparison2 = Assembler.Append(comparison, shamt);
            // label holds the full 32-bit word despite its declared 21 bits, because it is
            // replaced by Append's result.
            label = Assembler.Append(comparison2, funct);

            //write bytes to the output stream
            prg.fs.Write(Assembler.ToByteArray(label), 0, 4);
            return base.VisitJRTypeInstruction(context);
        }
    }
}
