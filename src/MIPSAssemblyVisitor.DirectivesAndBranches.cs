/*
 * Encodes jump, load-immediate and branch instructions, along with data and placement directives,
 * into machine words and raw bytes. Each result is written straight into the output stream prg.fs
 * as the parse tree is visited. Every visitor returns without writing once
 * Debugger.IsErrorAvailable is set, and otherwise writes and then calls the base visitor.
 * Instructions that name a variable find its value by walking the parallel VariableName and
 * VariableValue lists downward from the indices MIPSAssemblyListener left in vn and vo. Branch
 * offsets come from prg.fs.Position at the moment of the visit, so they depend on all earlier
 * writes, and on any seek made by the origin directive, happening in source order.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Collections;
using System.Globalization;
using Antlr4.Runtime;

using Antlr4.Runtime.Misc;

namespace BelnoVia
{
    partial class MIPSAssemblyVisitor : MIPSAssemblyBaseVisitor <Int64>
    {        

        /// <summary>
        /// Encodes a jump whose target is a variable. Opcode bits from Instruction.CurrInstr are
        /// followed by address bits taken from the variable's hexadecimal value, and the 32-bit
        /// word is written as four bytes. If the value's prefix is neither 0x nor $, the visit
        /// writes nothing.
        /// </summary>
        public override Int64 VisitJTypeInstructionVariable([NotNull] MIPSAssemblyParser.JTypeInstructionVariableContext context)
        {          

            string OpCode = context.OPCODE_JTYPE().GetText();
            string VarName = context.varname().GetText();
            OpCode = OpCode.ToUpper();

            // Once an error has been recorded, the instruction is skipped, so no more bytes reach
            // the output.
            if (Debugger.IsErrorAvailable == true)
                return base.VisitJTypeInstructionVariable(context);

            // vn and vo start at the listener's last recorded indices, so the searches below only
            // move downward and stop at the highest matching entry at or below that start.
            vn = MIPSAssemblyListener.vn;
            vo = MIPSAssemblyListener.vo;

            string tempVO = VariableValue[vo];
            string tempVN = VariableName[vn];         

            string tempvn1 = vn.ToString();
            string tempvo1 = vo.ToString();

            // The name exists among the recorded variables: MIPSAssemblyFinalListener reports an
            // unknown one first, and then nothing is written.
            while (VariableName[vn] != VarName)
                vn--;

            // VariableName and VariableValue are parallel lists, so the offset index is brought
            // down to the same position as the matching name.
            while (vo != vn)
                vo--;

            // Example: with VariableName holding A, B, A and a start index of 2, a jump to B stops
            // vn at 1, vo follows to 1, and VariableValue[1] is read.
            HijackedOffset = VariableValue[vo];

            // The prefix decides the encoding; for jumps, only values written with 0x or $ produce
            // output.
            Prefix = Assembler.PrefixCheck(HijackedOffset);

            if (Prefix == "0x" || Prefix == "$")
            {
                // Padded to eight digits, as the literal jump target is.
                HijackedOffset = Assembler.PrefixReplace(HijackedOffset).PadLeft(8, '0');

                // CurrInstr fills OpCodeBit in place, and Append puts those six bits ahead of the
                // address bits, so they form the top of the word.
                BitArray OpCodeBit = new BitArray(6);
                BitArray Offset = new BitArray(26);

                Offset = Assembler.ConvertHexToBitArray(HijackedOffset);
                BitArray InstrBit = new BitArray(32);

                Instruction.CurrInstr(OpCodeBit, OpCode);

                int OffsetInt = Assembler.getIntFromBitArray(Offset);

                // The bit array keeps the high bit at index 0 and the int at bit 0, so this shift
                // drops the top four address bits, and the 26 bits that follow the opcode are
                // address bits 27..2, the word address. For example, 0x400 gives 0x100.
                OffsetInt = OffsetInt >> 4;

                // IntToBinary turns the shifted value back into bits, which Append places after
                // the opcode to complete the word.
                Offset = Assembler.IntToBinary(OffsetInt);

                InstrBit = Assembler.Append(OpCodeBit, Offset);

                // Exactly four bytes are written, which moves prg.fs.Position on by one word;
                // later branch offsets rely on that.
                prg.fs.Write(Assembler.ToByteArray(InstrBit), 0, 4);
            }

            return base.VisitJTypeInstructionVariable(context);
        } 

        /// <summary>
        /// Encodes a load-immediate whose value comes from a variable. Values up to 65535 become
        /// one word with a 16-bit immediate. Larger values become two words: the first carries
        /// bytes 0 and 1 of the converted value, the second bytes 2 and 3, and each is led by a
        /// 16-bit header of opcode and register fields. Decimal (#), binary (%) and hex (0x or $)
        /// values are turned into hex text first; a value with any other prefix writes nothing.
        /// </summary>
        public override Int64 VisitLITypeInstructionVariable([NotNull] MIPSAssemblyParser.LITypeInstructionVariableContext context)
        {
            string OpCode = context.OPCODE_LITYPE().GetText();
            string Rd = context.rd().GetText();
            string VarName = context.varname().GetText();
            // startByte stays 0 and is passed to every Assembler.ToByte call; which byte is
            // written is chosen by the offset given to Write.
            int startByte = 0;

            OpCode = OpCode.ToUpper();
            Rd = Rd.ToUpper();
            
            if (Debugger.IsErrorAvailable == true)
                return base.VisitLITypeInstructionVariable(context);

            // vn and vo are shared fields, so this search overwrites whatever an earlier visit
            // left in them.
            vn = MIPSAssemblyListener.vn;
            vo = MIPSAssemblyListener.vo;

            string tempVO = VariableValue[vo];
            string tempVN = VariableName[vn];

            string tempvn1 = vn.ToString();
            string tempvo1 = vo.ToString();

            // The variable lookup is the same as for jumps, and an unknown name is reported
            // before it.
            while (VariableName[vn] != VarName)
                vn--;

            while (vo != vn)
                vo--;

            HijackedOffset = VariableValue[vo];

            Prefix = Assembler.PrefixCheck(HijackedOffset);

            // The stored value is read by its prefix to choose between the one-word and
            // two-word forms. For example, 0x12345 is larger than 65535, so it takes two words.
            ulong value = Assembler.ToNumber(HijackedOffset);

            // The two size tests below are checked one after the other but cannot both hold, so
            // only one of the blocks runs for a given value.
            if (value > 65535)
            {

                // First-word header: six bits from PseudoInstrLIArg1, five zero bits from
                // OffsetBit, then five Rd bits, which together make 16 bits.
                BitArray OpCodeBit = new BitArray(11);
                BitArray OffsetLoBit = new BitArray(16);
                BitArray OffsetHiBit = new BitArray(16);
                BitArray OffsetBit = new BitArray(5);
                OffsetBit.SetAll(false);
                BitArray PINSBit = new BitArray(6);
                BitArray RdBit = new BitArray(5);
                
                Instruction.PseudoInstrLIArg1(PINSBit, OpCode);
                Instruction.CheckReg(RdBit, Rd);
                

                if (Prefix == "#")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);

                    // Lengths 1 to 3 are left-padded with zeros to four characters, because Insert
                    // at Length minus n is index 0. For example, "7" becomes "0007". Longer text
                    // is left as it is.
                    if (HijackedOffset.Length == 1)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 1), "000");
                    if (HijackedOffset.Length == 2)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 2), "00");
                    if (HijackedOffset.Length == 3)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 3), "0");

                    // Every prefix path hands ToByte hex text: decimal is converted here, binary
                    // goes through BinaryToHex, and hex is used as written.
                    HijackedOffset = Assembler.DecimalToHex(HijackedOffset);

                    OpCodeBit = Assembler.Append(PINSBit, OffsetBit);
                    OffsetHiBit = Assembler.Append(OpCodeBit, RdBit);

                    // The two header bytes are followed by bytes 0 and 1 of the split value, so
                    // this word is four bytes long.
                    prg.fs.Write(Assembler.ToByteArray(OffsetHiBit), 0, 2);
                    prg.fs.Write(Assembler.ToByte(startByte, HijackedOffset), 0, 1);
                    prg.fs.Write(Assembler.ToByte(startByte, HijackedOffset), 1, 1);

                    // These arrays are cleared because the second word is built from the same
                    // objects.
                    PINSBit.SetAll(false);
                    RdBit.SetAll(false);
                    OpCodeBit.SetAll(false);
                    OffsetHiBit.SetAll(false);

                    Instruction.PseudoInstrLIArg2(PINSBit, OpCode);
                    Instruction.CheckReg(RdBit, Rd);

                    // In the second word, Rd fills both register fields after the opcode, and
                    // bytes 2 and 3 of the value make up its lower half.
                    OpCodeBit = Assembler.Append(PINSBit, RdBit);
                    OffsetLoBit = Assembler.Append(OpCodeBit, RdBit);

                    prg.fs.Write(Assembler.ToByteArray(OffsetLoBit), 0, 2);
                    prg.fs.Write(Assembler.ToByte(startByte, HijackedOffset), 2, 1);
                    prg.fs.Write(Assembler.ToByte(startByte, HijackedOffset), 3, 1);
                    // Returning here ends the visit once both words have been written.
                    return base.VisitLITypeInstructionVariable(context);
                }

                if (Prefix == "%")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);

                    if (HijackedOffset.Length == 1)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 1), "000");
                    if (HijackedOffset.Length == 2)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 2), "00");
                    if (HijackedOffset.Length == 3)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 3), "0");

                    HijackedOffset = Assembler.BinaryToHex(HijackedOffset);

                    OpCodeBit = Assembler.Append(PINSBit, OffsetBit);
                    OffsetHiBit = Assembler.Append(OpCodeBit, RdBit);

                    prg.fs.Write(Assembler.ToByteArray(OffsetHiBit), 0, 2);
                    prg.fs.Write(Assembler.ToByte(startByte, HijackedOffset), 0, 1);
                    prg.fs.Write(Assembler.ToByte(startByte, HijackedOffset), 1, 1);

                    PINSBit.SetAll(false);
                    RdBit.SetAll(false);
                    OpCodeBit.SetAll(false);
                    OffsetHiBit.SetAll(false);

                    Instruction.PseudoInstrLIArg2(PINSBit, OpCode);
                    Instruction.CheckReg(RdBit, Rd);

                    OpCodeBit = Assembler.Append(PINSBit, RdBit);
                    OffsetLoBit = Assembler.Append(OpCodeBit, RdBit);

                    prg.fs.Write(Assembler.ToByteArray(OffsetLoBit), 0, 2);
                    prg.fs.Write(Assembler.ToByte(startByte, HijackedOffset), 2, 1);
                    prg.fs.Write(Assembler.ToByte(startByte, HijackedOffset), 3, 1);
                    return base.VisitLITypeInstructionVariable(context);
                }

                // Hex text needs no conversion; after the prefix is removed, it goes to ToByte
                // unchanged.
                if (Prefix == "0x" || Prefix == "$")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);

                    if (HijackedOffset.Length == 1)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 1), "000");
                    if (HijackedOffset.Length == 2)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 2), "00");
                    if (HijackedOffset.Length == 3)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 3), "0");

                    OpCodeBit = Assembler.Append(PINSBit, OffsetBit);
                    OffsetHiBit = Assembler.Append(OpCodeBit, RdBit);

                    prg.fs.Write(Assembler.ToByteArray(OffsetHiBit), 0, 2);
                    prg.fs.Write(Assembler.ToByte(startByte, HijackedOffset), 0, 1);
                    prg.fs.Write(Assembler.ToByte(startByte, HijackedOffset), 1, 1);

                    PINSBit.SetAll(false);
                    RdBit.SetAll(false);
                    OpCodeBit.SetAll(false);
                    OffsetHiBit.SetAll(false);

                    Instruction.PseudoInstrLIArg2(PINSBit, OpCode);
                    Instruction.CheckReg(RdBit, Rd);

                    OpCodeBit = Assembler.Append(PINSBit, RdBit);
                    OffsetLoBit = Assembler.Append(OpCodeBit, RdBit);

                    prg.fs.Write(Assembler.ToByteArray(OffsetLoBit), 0, 2);
                    prg.fs.Write(Assembler.ToByte(startByte, HijackedOffset), 2, 1);
                    prg.fs.Write(Assembler.ToByte(startByte, HijackedOffset), 3, 1);

                    // This path does not return early. Control passes the small-value block, which
                    // is skipped because value is above 65535, and reaches the final return.
                    PINSBit.SetAll(false);
                    RdBit.SetAll(false);
                    OpCodeBit.SetAll(false);
                    OffsetHiBit.SetAll(false);
                }
            }

            if (value <= 65535)
            {
                // Single-word layout: six opcode bits from PseudoInstrLI, five zero bits, five Rd
                // bits, then the immediate from ConvertHexToBitArray, written as four bytes.
                BitArray OpCodeBit = new BitArray(11);
                BitArray OffsetBit = new BitArray(16);
                BitArray InstrBit = new BitArray(32);
                BitArray OffsetLi = new BitArray(5);
                OffsetLi.SetAll(false);
                BitArray PINSBit = new BitArray(6);
                BitArray RdBit = new BitArray(5);

                Instruction.PseudoInstrLI(PINSBit, OpCode);
                Instruction.CheckReg(RdBit, Rd);

                if (Prefix == "#")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);

                    if (HijackedOffset.Length == 1)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 1), "000");
                    if (HijackedOffset.Length == 2)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 2), "00");
                    if (HijackedOffset.Length == 3)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 3), "0");

                    HijackedOffset = Assembler.DecimalToHex(HijackedOffset);

                    OpCodeBit = Assembler.Append(PINSBit, OffsetLi);
                    OffsetBit = Assembler.Append(OpCodeBit, RdBit);
                    InstrBit = Assembler.Append(OffsetBit, Assembler.ConvertHexToBitArray(HijackedOffset));

                    prg.fs.Write(Assembler.ToByteArray(InstrBit), 0, 4);
                    return base.VisitLITypeInstructionVariable(context);
                }

                if (Prefix == "%")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);

                    if (HijackedOffset.Length == 1)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 1), "000");
                    if (HijackedOffset.Length == 2)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 2), "00");
                    if (HijackedOffset.Length == 3)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 3), "0");

                    HijackedOffset = Assembler.BinaryToHex(HijackedOffset);

                    OpCodeBit = Assembler.Append(PINSBit, OffsetLi);
                    OffsetBit = Assembler.Append(OpCodeBit, RdBit);
                    InstrBit = Assembler.Append(OffsetBit, Assembler.ConvertHexToBitArray(HijackedOffset));

                    prg.fs.Write(Assembler.ToByteArray(InstrBit), 0, 4);
                    return base.VisitLITypeInstructionVariable(context);
                }

                if (Prefix == "0x" || Prefix == "$")
                {
                    HijackedOffset = Assembler.PrefixReplace(HijackedOffset);
                    
                    if (HijackedOffset.Length == 1)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 1), "000");
                    if (HijackedOffset.Length == 2)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 2), "00");
                    if (HijackedOffset.Length == 3)
                        HijackedOffset = HijackedOffset.Insert((HijackedOffset.Length - 3), "0");
                    // Only the last four hex digits are kept, so "0x00012" becomes "0012". "$A" is
                    // padded to "000A" first and kept whole.
                    HijackedOffset = HijackedOffset.Substring(HijackedOffset.Length - 4);

                    OpCodeBit = Assembler.Append(PINSBit, OffsetLi);
                    OffsetBit = Assembler.Append(OpCodeBit, RdBit);
                    InstrBit = Assembler.Append(OffsetBit, Assembler.ConvertHexToBitArray(HijackedOffset));

                    prg.fs.Write(Assembler.ToByteArray(InstrBit), 0, 4);

                }
                
            }
                


            return base.VisitLITypeInstructionVariable(context);
        }

        
        /// <summary>
        /// Moves the output position to an absolute offset given as hexadecimal text, so the next
        /// data or instruction is written there. Branches encoded after this take their offsets
        /// from the new position.
        /// </summary>
        public override Int64 VisitORGTypeInstruction([NotNull] MIPSAssemblyParser.ORGTypeInstructionContext context)
        { 

            string OpCode = context.OPCODE_ORGTYPE().GetText();
            string ADRS = context.target().GetText();
            long temp = prg.fs.Position;

            ADRS = Assembler.PrefixReplace(ADRS);


            OpCode = OpCode.ToUpper();

            if (Debugger.IsErrorAvailable == true)
                return base.VisitORGTypeInstruction(context);

            // The writer is used only to seek the shared stream; later writes go through prg.fs
            // itself, starting at the new position.
            BinaryWriter bw = new BinaryWriter(prg.fs);
            // NumberStyles.HexNumber does not accept a 0x prefix, which is why PrefixReplace runs
            // first; digits "100" move the output to byte 256. Text that is not hex digits makes
            // int.Parse throw FormatException.
            bw.Seek(int.Parse(ADRS, NumberStyles.HexNumber), SeekOrigin.Begin);
            

            return base.VisitORGTypeInstruction(context);
        }

        /// <summary>
        /// Writes a quoted string as ASCII. All double quotes are removed.
        /// </summary>
        public override Int64 VisitASCIITypeInstruction([NotNull] MIPSAssemblyParser.ASCIITypeInstructionContext context)
        {
            string ASCT = context.ascii().GetText();

            if (Debugger.IsErrorAvailable == true)
                return base.VisitASCIITypeInstruction(context);

            // No terminating byte is added here, unlike the zero-terminated directive that
            // follows.
            string expASCT = ASCT.Replace("\"", "");
            // Encoding.ASCII has no preamble, so no byte-order mark is written, and characters
            // outside ASCII are encoded as '?'.
            StreamWriter sw = new StreamWriter(prg.fs, Encoding.ASCII);
            sw.Write(expASCT);
            // Flush moves the buffered characters into prg.fs now, before the next visitor writes
            // straight to the stream; without it the text could land out of order or be lost.
            sw.Flush();

            return base.VisitASCIITypeInstruction(context);
        }

        /// <summary>
        /// Writes a quoted string as ASCII followed by one zero byte. The first and last
        /// characters, the enclosing quotes, are cut off and a NUL is appended, so a quoted hi
        /// becomes the three bytes h, i, 0. Quotes inside the text are kept.
        /// </summary>
        public override Int64 VisitASCIIZTypeInstruction([NotNull] MIPSAssemblyParser.ASCIIZTypeInstructionContext context)
        {
            string ASCZT = context.ascii().GetText();

            if (Debugger.IsErrorAvailable == true)
                return base.VisitASCIIZTypeInstruction(context);

            // A literal made of just two quotes leaves an empty string, so only the zero byte is
            // written.
            string expASCZT = ASCZT.Substring(1);
            char fin = (char)0;
            string eASCZT = expASCZT.Substring(0, expASCZT.Length-1) + fin;

            // Encoding and flushing follow the plain ASCII directive, for the same reasons.
            StreamWriter sw = new StreamWriter(prg.fs, Encoding.ASCII);
            sw.Write(eASCZT);
            sw.Flush();

            return base.VisitASCIIZTypeInstruction(context);
        }

        /// <summary>
        /// Writes raw bytes given as hex digits between braces. Braces, whitespace and escape
        /// sequences are stripped, so "{DE AD}" reaches the converter as "DEAD".
        /// </summary>
        public override Int64 VisitHexWriteInstruction([NotNull] MIPSAssemblyParser.HexWriteInstructionContext context)
        {
            string HOpCode = context.HEXWRITE_OPC().GetText();
            string EText = context.rawhex().GetText();


            if (Debugger.IsErrorAvailable == true)
                return base.VisitHexWriteInstruction(context);


            EText = EText.Replace("{",String.Empty);
            EText = EText.Replace("}", String.Empty);
            // These verbatim patterns match a backslash followed by r or n as two source
            // characters. Real carriage returns and line feeds are removed by the whitespace
            // pattern instead.
            EText = EText.Replace(@"\r", String.Empty);
            EText = EText.Replace(@"\n", String.Empty);
            EText = System.Text.RegularExpressions.Regex.Replace(EText, @"\s+", "");

            // The converter's result replaces this 400-bit array, so its size places no limit on
            // the data.
            BitArray StringBit = new BitArray(400);
            

            StringBit = Assembler.ConvertHexToBitArray(EText);
            

            byte[] strByte = Assembler.ToByteArray(StringBit);


            // The write length is taken from the converted array itself, so every converted byte
            // is written.
            prg.fs.Write(Assembler.ToByteArray(StringBit), 0, strByte.Length);


            return base.VisitHexWriteInstruction(context);
        }

        /// <summary>
        /// Encodes a word whose only possibly non-zero field is the function code from CurrFunct.
        /// The word is six opcode bits, fifteen bits and five Rt bits, all left false because a new
        /// BitArray starts cleared, then the six function bits, 32 bits in all.
        /// </summary>
        public override Int64 VisitSyncTypeInstruction([NotNull] MIPSAssemblyParser.SyncTypeInstructionContext context)
        { 

            string OpCode = context.OPCODE_SYNCTYPE().GetText();
            OpCode = OpCode.ToUpper();

            if (Debugger.IsErrorAvailable == true)
                return base.VisitSyncTypeInstruction(context);

            BitArray OffsetBit = new BitArray(16);
            BitArray OpCodeBit = new BitArray(21);
            BitArray PINSBit = new BitArray(26);
            BitArray InstrBit = new BitArray(32);
            BitArray Instr = new BitArray(6);
            BitArray FunCode = new BitArray(6);
            BitArray zero15 = new BitArray(15);
            BitArray Rt = new BitArray(5);

            zero15.SetAll(false);

            Instruction.CurrFunct(FunCode, OpCode);

            OpCodeBit = Assembler.Append(Instr, zero15);
            PINSBit = Assembler.Append(OpCodeBit, Rt);
            InstrBit = Assembler.Append(PINSBit, FunCode);

            prg.fs.Write(Assembler.ToByteArray(InstrBit), 0, 4);

            return base.VisitSyncTypeInstruction(context);
        }

        /// <summary>
        /// Writes one 32-bit word of zeros; the new BitArray starts with every bit false.
        /// </summary>
        public override Int64 VisitNOPTypeInstruction([NotNull] MIPSAssemblyParser.NOPTypeInstructionContext context)
        { 

            string OpCode = context.OPCODE_NOP().GetText();
            OpCode = OpCode.ToUpper();

            if (Debugger.IsErrorAvailable == true)
                return base.VisitNOPTypeInstruction(context);

            BitArray BitWrite = new BitArray(32);

            prg.fs.Write(Assembler.ToByteArray(BitWrite), 0, 4);

            return base.VisitNOPTypeInstruction(context);
        }

        /// <summary>
        /// Labels produce no bytes in this visit; it only continues into child nodes.
        /// </summary>
        public override Int64 VisitLabelDefinition([NotNull] MIPSAssemblyParser.LabelDefinitionContext context)
        {
            return base.VisitLabelDefinition(context);
        }

        /// <summary>
        /// Encodes a two-register conditional branch. A 16-bit header of opcode, Rs and Rt is
        /// followed by the low 16 bits of the word offset from the next instruction to the target
        /// address.
        /// </summary>
        public override Int64 VisitBTypeInstruction([NotNull] MIPSAssemblyParser.BTypeInstructionContext context)
        {

            string OpCode = context.OPCODE_BTYPE().GetText();
            string Rs = context.rs().GetText();
            string Rt = context.rt().GetText();
            string OffsetADR = context.branchoffset().GetText();
            // The position is read before anything is written, so it is the address of this branch
            // word.
            long branchPosition = prg.fs.Position;


            OffsetADR = Assembler.PrefixReplace(OffsetADR);

            OpCode = OpCode.ToUpper();
            Rs = Rs.ToUpper();
            Rt = Rt.ToUpper();


            if (Debugger.IsErrorAvailable == true)
                return base.VisitBTypeInstruction(context);


            // Target text is left-padded with zeros to eight characters, so "1C" becomes
            // "0000001C"; text of eight or more characters is unchanged.
            if (OffsetADR.Length == 1)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 1), "0000000");
            if (OffsetADR.Length == 2)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 2), "000000");
            if (OffsetADR.Length == 3)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 3), "00000");
            if (OffsetADR.Length == 4)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 4), "0000");
            if (OffsetADR.Length == 5)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 5), "000");
            if (OffsetADR.Length == 6)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 6), "00");
            if (OffsetADR.Length == 7)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 7), "0");


            BitArray OpCodeBit = new BitArray(11);
            BitArray OffsetBit = new BitArray(16);
            BitArray PINSBit = new BitArray(21);
            BitArray OffsetJBit = new BitArray(26);
            BitArray Offset26Bit = new BitArray(5);
            BitArray InstrBit = new BitArray(32);
            Offset26Bit.SetAll(false);
            BitArray PINSBit2 = new BitArray(6);

            BitArray Src = new BitArray(5);
            BitArray Trgt = new BitArray(5);

            Instruction.CurrInstr(PINSBit2, OpCode);
            Instruction.CheckReg(Src, Rs);
            Instruction.CheckReg(Trgt, Rt);


            long HextoInt = Assembler.HexLiteral2signed(OffsetADR);

            // Offsets count words from the address after the branch. At 0x100, a target of 0x120
            // gives (0x120 - 0x104) / 4 = 7, and a target of 0xF0 gives -20 / 4 = -5. Integer
            // division truncates toward zero.
            long branchOffset = (HextoInt - (branchPosition + 4)) / 4;

            byte[] get8 = BitConverter.GetBytes(branchOffset);


            OpCodeBit = Assembler.Append(PINSBit2, Src);
            OffsetBit = Assembler.Append(OpCodeBit, Trgt);

            prg.fs.Write(Assembler.ToByteArray(OffsetBit), 0, 2);
            // BitConverter.GetBytes uses machine byte order; on a little-endian machine get8[0] is
            // the lowest byte. Writing get8[1] and then get8[0] stores the low 16 bits high byte
            // first, so -5 becomes FF FB, and any higher bits are dropped.
            prg.fs.WriteByte(get8[1]);
            prg.fs.WriteByte(get8[0]);

            return base.VisitBTypeInstruction(context);
        }

        /// <summary>
        /// Encodes a one-register branch whose second register field holds a fixed value from
        /// CurrBranchVal, chosen by the opcode. The offset arithmetic and byte layout match the
        /// two-register branch.
        /// </summary>
        public override Int64 VisitBTypeInstruction2([NotNull] MIPSAssemblyParser.BTypeInstruction2Context context)
        {

            string OpCode = context.OPCODE_BTYPE2().GetText();
            string Rs = context.rs().GetText();
            string OffsetADR = context.branchoffset().GetText();
            long branchPosition = prg.fs.Position;

            OffsetADR = Assembler.PrefixReplace(OffsetADR);

            OpCode = OpCode.ToUpper();
            Rs = Rs.ToUpper();


            if (Debugger.IsErrorAvailable == true)
                return base.VisitBTypeInstruction2(context);


            if (OffsetADR.Length == 1)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 1), "0000000");
            if (OffsetADR.Length == 2)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 2), "000000");
            if (OffsetADR.Length == 3)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 3), "00000");
            if (OffsetADR.Length == 4)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 4), "0000");
            if (OffsetADR.Length == 5)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 5), "000");
            if (OffsetADR.Length == 6)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 6), "00");
            if (OffsetADR.Length == 7)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 7), "0");


            BitArray OpCodeBit = new BitArray(11);
            BitArray OffsetBit = new BitArray(16);
            BitArray Offset26Bit = new BitArray(5);
            BitArray InstrBit = new BitArray(32);
            Offset26Bit.SetAll(false);
            BitArray PINSBit2 = new BitArray(6);
            BitArray Src = new BitArray(5);
            BitArray PINSBitZ = new BitArray(5);


            Instruction.CurrInstr(PINSBit2, OpCode);
            Instruction.CurrBranchVal(PINSBitZ, OpCode);
            Instruction.CheckReg(Src, Rs);


            long HextoInt = Assembler.HexLiteral2signed(OffsetADR);

            long branchOffset = (HextoInt - (branchPosition + 4)) / 4;


            byte[] get8 = BitConverter.GetBytes(branchOffset);


            OpCodeBit = Assembler.Append(PINSBit2, Src);
            OffsetBit = Assembler.Append(OpCodeBit, PINSBitZ);

            prg.fs.Write(Assembler.ToByteArray(OffsetBit), 0, 2);
            prg.fs.WriteByte(get8[1]);
            prg.fs.WriteByte(get8[0]);

            return base.VisitBTypeInstruction2(context);
        }

        /// <summary>
        /// Expands a compare-and-branch pseudo-instruction into two words. The first has a zero
        /// opcode field, Rs and Rt in an order set by the opcode, Rd, five zero bits and six bits
        /// from PseudoInstrLIArg1. The second is a branch that tests Rd.
        /// </summary>
        public override Int64 VisitBTypeInstruction3([NotNull] MIPSAssemblyParser.BTypeInstruction3Context context)
        {

            string OpCode = context.OPCODE_BTYPE3().GetText();
            string Rs = context.rs().GetText();
            string Rt = context.rt().GetText();
            string Rd = context.rd().GetText();
            string OffsetADR = context.branchoffset().GetText();
            long branchPosition = prg.fs.Position;
            
            OffsetADR = Assembler.PrefixReplace(OffsetADR);

            OpCode = OpCode.ToUpper();
            Rs = Rs.ToUpper();
            Rt = Rt.ToUpper();
            Rd = Rd.ToUpper();


            if (Debugger.IsErrorAvailable == true)
                return base.VisitBTypeInstruction3(context);


            if (OffsetADR.Length == 1)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 1), "0000000");
            if (OffsetADR.Length == 2)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 2), "000000");
            if (OffsetADR.Length == 3)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 3), "00000");
            if (OffsetADR.Length == 4)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 4), "0000");
            if (OffsetADR.Length == 5)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 5), "000");
            if (OffsetADR.Length == 6)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 6), "00");
            if (OffsetADR.Length == 7)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 7), "0");


            BitArray OpCodeBit = new BitArray(11);
            BitArray OffsetBit = new BitArray(16);
            BitArray PINSBit = new BitArray(21);
            BitArray OffsetJBit = new BitArray(26);
            BitArray Offset26Bit = new BitArray(5);
            BitArray InstrBit = new BitArray(32);
            Offset26Bit.SetAll(false);
            BitArray PINSBit2 = new BitArray(6);
            BitArray Trgt = new BitArray(5);
            BitArray Src = new BitArray(5);
            BitArray PINSBitZ = new BitArray(5);
            BitArray PINSBitD = new BitArray(6);
          

            Instruction.PseudoInstrLIArg1(PINSBitD, OpCode);
            Instruction.CheckReg(PINSBitZ, Rd);
            Instruction.CheckReg(Src, Rs);
            Instruction.CheckReg(Trgt, Rt);


            long HextoInt = Assembler.HexLiteral2signed(OffsetADR);

            // The branch is the second word, four bytes past branchPosition, so the offset counts
            // from branchPosition + 8. At 0x100, a target of 0x120 gives (0x120 - 0x108) / 4 = 6.
            long branchOffset = (HextoInt - (branchPosition + 8)) / 4;

            
            byte[] get8 = BitConverter.GetBytes(branchOffset);

            // OpCode was upper-cased above, so these comparisons also match lower-case source. BGT
            // and BLE put Rt before Rs.
            if (OpCode == "BGT" || OpCode == "BLE")
            {
                OpCodeBit = Assembler.Append(PINSBit2, Trgt);
                OffsetBit = Assembler.Append(OpCodeBit, Src);
                PINSBit = Assembler.Append(OffsetBit, PINSBitZ);
                OffsetJBit = Assembler.Append(PINSBit, Offset26Bit);
                InstrBit = Assembler.Append(OffsetJBit, PINSBitD);

                prg.fs.Write(Assembler.ToByteArray(InstrBit), 0, 4);
                OpCodeBit.SetAll(false);
                OffsetBit.SetAll(false);
                PINSBit.SetAll(false);
                OffsetJBit.SetAll(false);
                InstrBit.SetAll(false);

            }

            // BGE and BLT keep Rs first. An opcode other than these four writes no first word, but
            // the second word below is still written.
            if (OpCode == "BGE" || OpCode == "BLT")
            {
                OpCodeBit = Assembler.Append(PINSBit2, Src);
                OffsetBit = Assembler.Append(OpCodeBit, Trgt);
                PINSBit = Assembler.Append(OffsetBit, PINSBitZ);
                OffsetJBit = Assembler.Append(PINSBit, Offset26Bit);
                InstrBit = Assembler.Append(OffsetJBit, PINSBitD);

                prg.fs.Write(Assembler.ToByteArray(InstrBit), 0, 4);
                OpCodeBit.SetAll(false);
                OffsetBit.SetAll(false);
                PINSBit.SetAll(false);
                OffsetJBit.SetAll(false);
                InstrBit.SetAll(false);
            }


            // Second word: the branch opcode, a zeroed first register field, and Rd, the register
            // the compare word wrote, followed by the offset.
            Instruction.PseudoInstrLIArg2(PINSBit2, OpCode);
            // PINSBitZ held Rd for the first word and is cleared here to serve as the zero field;
            // Trgt is cleared before CheckReg puts Rd into it.
            PINSBitZ.SetAll(false);
            Trgt.SetAll(false);

            Instruction.CheckReg(Trgt, Rd);

            OpCodeBit = Assembler.Append(PINSBit2, PINSBitZ);
            OffsetBit = Assembler.Append(OpCodeBit, Trgt);

            prg.fs.Write(Assembler.ToByteArray(OffsetBit), 0, 2);
            prg.fs.WriteByte(get8[1]);
            prg.fs.WriteByte(get8[0]);


            return base.VisitBTypeInstruction3(context);
        }

        /// <summary>
        /// Encodes B and BAL, which take no register operands; any other opcode writes nothing.
        /// Both use the PseudoInstrLIArg1 opcode bits and the same word offset as the other
        /// branches.
        /// </summary>
        public override Int64 VisitBTypeInstruction4([NotNull] MIPSAssemblyParser.BTypeInstruction4Context context)
        {

            string OpCode = context.OPCODE_BTYPE4().GetText();
            string OffsetADR = context.branchoffset().GetText();
            long branchPosition = prg.fs.Position;

            OpCode = OpCode.ToUpper();
            OffsetADR = Assembler.PrefixReplace(OffsetADR);

            if (Debugger.IsErrorAvailable == true)
                return base.VisitBTypeInstruction4(context);


            if (OffsetADR.Length == 1)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 1), "0000000");
            if (OffsetADR.Length == 2)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 2), "000000");
            if (OffsetADR.Length == 3)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 3), "00000");
            if (OffsetADR.Length == 4)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 4), "0000");
            if (OffsetADR.Length == 5)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 5), "000");
            if (OffsetADR.Length == 6)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 6), "00");
            if (OffsetADR.Length == 7)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 7), "0");


            BitArray OpCodeBit = new BitArray(11);
            BitArray OffsetBit = new BitArray(16);
            BitArray PINSBit = new BitArray(21);
            BitArray OffsetJBit = new BitArray(26);
            BitArray Offset26Bit = new BitArray(5);
            BitArray InstrBit = new BitArray(32);
            Offset26Bit.SetAll(false);
            BitArray PINSBit2 = new BitArray(6);
            BitArray Src = new BitArray(5);
            BitArray Trgt = new BitArray(5);
            BitArray PINSBitZ = new BitArray(5);
            // This fixed rt field has only positions 0 and 4 set. BAL uses it, while B writes
            // zeros there.
            PINSBitZ.SetAll(false);
            PINSBitZ.Set(0, true);
            PINSBitZ.Set(4, true);


            Instruction.PseudoInstrLIArg1(PINSBit2, OpCode);

            long HextoInt = Assembler.HexLiteral2signed(OffsetADR);

            long branchOffset = (HextoInt - (branchPosition + 4)) / 4;


            byte[] get8 = BitConverter.GetBytes(branchOffset);

            if (OpCode == "B")
            {
                Trgt.SetAll(false);
                Src.SetAll(false);


                OpCodeBit = Assembler.Append(PINSBit2, Trgt);
                OffsetBit = Assembler.Append(OpCodeBit, Src);

                prg.fs.Write(Assembler.ToByteArray(OffsetBit), 0, 2);
                prg.fs.WriteByte(get8[1]);
                prg.fs.WriteByte(get8[0]);
            }

            if (OpCode == "BAL")
            {
                // Position 5 is the last of the six opcode bits, so BAL's opcode differs from the
                // bits PseudoInstrLIArg1 produced in that one place.
                PINSBit2.Set(5, true);

                // Trgt is never set on this path, so the rs field is zero.
                OpCodeBit = Assembler.Append(PINSBit2, Trgt);
                OffsetBit = Assembler.Append(OpCodeBit, PINSBitZ);

                prg.fs.Write(Assembler.ToByteArray(OffsetBit), 0, 2);
                prg.fs.WriteByte(get8[1]);
                prg.fs.WriteByte(get8[0]);
            }

            return base.VisitBTypeInstruction4(context);
        }

        /// <summary>
        /// Encodes a one-register branch whose second register field is zero. The word is the
        /// opcode from CurrInstr, Rs, five zero bits, then the 16-bit word offset computed as in
        /// the other branches.
        /// </summary>
        public override Int64 VisitBTypeInstruction5([NotNull] MIPSAssemblyParser.BTypeInstruction5Context context)
        {

            string OpCode = context.OPCODE_BTYPE5().GetText();
            string Rs = context.rs().GetText();
            string OffsetADR = context.branchoffset().GetText();
            long branchPosition = prg.fs.Position;

            OffsetADR = Assembler.PrefixReplace(OffsetADR);

            OpCode = OpCode.ToUpper();
            Rs = Rs.ToUpper();


            if (Debugger.IsErrorAvailable == true)
                return base.VisitBTypeInstruction5(context);


            if (OffsetADR.Length == 1)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 1), "0000000");
            if (OffsetADR.Length == 2)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 2), "000000");
            if (OffsetADR.Length == 3)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 3), "00000");
            if (OffsetADR.Length == 4)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 4), "0000");
            if (OffsetADR.Length == 5)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 5), "000");
            if (OffsetADR.Length == 6)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 6), "00");
            if (OffsetADR.Length == 7)
                OffsetADR = OffsetADR.Insert((OffsetADR.Length - 7), "0");


            BitArray OpCodeBit = new BitArray(11);
            BitArray OffsetBit = new BitArray(16);
            BitArray PINSBit = new BitArray(21);
            BitArray OffsetJBit = new BitArray(26);
            BitArray Offset26Bit = new BitArray(5);
            BitArray InstrBit = new BitArray(32);
            Offset26Bit.SetAll(false);
            BitArray PINSBit2 = new BitArray(6);
            BitArray Src = new BitArray(5);
            BitArray PINSBitZ = new BitArray(5);

            Instruction.CurrInstr(PINSBit2, OpCode);
            Instruction.CheckReg(Src, Rs);
            PINSBitZ.SetAll(false);


            long HextoInt = Assembler.HexLiteral2signed(OffsetADR);

            long branchOffset = (HextoInt - (branchPosition + 4)) / 4;

            byte[] get8 = BitConverter.GetBytes(branchOffset);


            OpCodeBit = Assembler.Append(PINSBit2, Src);
            OffsetBit = Assembler.Append(OpCodeBit, PINSBitZ);

            prg.fs.Write(Assembler.ToByteArray(OffsetBit), 0, 2);
            prg.fs.WriteByte(get8[1]);
            prg.fs.WriteByte(get8[0]);

            return base.VisitBTypeInstruction5(context);
        }
    }
}
