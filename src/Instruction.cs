using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
namespace BelnoVia
{
    static class Instruction
    {
        private static readonly Dictionary<string, int> Registers = new(StringComparer.OrdinalIgnoreCase)
        {
            { "ZERO", 0 }, { "AT", 1 }, { "V0", 2 }, { "V1", 3 }, { "A0", 4 }, { "A1", 5 },
            { "A2", 6 }, { "A3", 7 }, { "T0", 8 }, { "T1", 9 }, { "T2", 10 }, { "T3", 11 },
            { "T4", 12 }, { "T5", 13 }, { "T6", 14 }, { "T7", 15 }, { "S0", 16 }, { "S1", 17 },
            { "S2", 18 }, { "S3", 19 }, { "S4", 20 }, { "S5", 21 }, { "S6", 22 }, { "S7", 23 },
            { "T8", 24 }, { "T9", 25 }, { "K0", 26 }, { "K1", 27 }, { "GP", 28 }, { "SP", 29 },
            { "FP", 30 }, { "S8", 30 }, { "RA", 31 }
        };

        private static readonly Dictionary<string, int> Opcodes = new(StringComparer.OrdinalIgnoreCase)
        {
            { "BLTZ", 1 }, { "BGEZ", 1 }, { "BLTZL", 1 }, { "BGEZL", 1 }, { "BLTZAL", 1 },
            { "BGEZAL", 1 }, { "BLTZALL", 1 }, { "BGEZALL", 1 }, { "TGEI", 1 }, { "TGEIU", 1 },
            { "TLTI", 1 }, { "TLTIU", 1 }, { "TEQI", 1 }, { "TNEI", 1 }, { "J", 2 }, { "JAL", 3 },
            { "BEQ", 4 }, { "BNE", 5 }, { "BLEZ", 6 }, { "BGTZ", 7 }, { "ADDI", 8 }, { "SUBI", 8 },
            { "ADDIU", 9 }, { "SUBIU", 9 }, { "SLTI", 10 }, { "SLTIU", 11 }, { "ANDI", 12 },
            { "ORI", 13 }, { "XORI", 14 }, { "LUI", 15 }, { "BEQL", 20 }, { "BNEL", 21 },
            { "BLEZL", 22 }, { "BGTZL", 23 }, { "DADDI", 24 }, { "DADDIU", 25 }, { "LDL", 26 },
            { "LDR", 27 }, { "LB", 32 }, { "LH", 33 }, { "LWL", 34 }, { "LW", 35 }, { "LBU", 36 },
            { "LHU", 37 }, { "LWR", 38 }, { "LWU", 39 }, { "SB", 40 }, { "SH", 41 }, { "SWL", 42 },
            { "SW", 43 }, { "SDL", 44 }, { "SDR", 45 }, { "SWR", 46 }, { "LL", 48 }, { "LWC1", 49 },
            { "LLD", 52 }, { "LDC1", 53 }, { "LD", 55 }, { "SC", 56 }, { "SWC1", 57 }, { "SCD", 60 },
            { "SDC1", 61 }, { "SD", 63 }
        };

        private static readonly Dictionary<string, int> Functs = new(StringComparer.OrdinalIgnoreCase)
        {
            { "SLL", 0 }, { "SRL", 2 }, { "SRA", 3 }, { "SLLV", 4 }, { "SRLV", 6 }, { "SRAV", 7 },
            { "JR", 8 }, { "JALR", 9 }, { "SYSCALL", 12 }, { "BREAK", 13 }, { "SYNC", 15 },
            { "MFHI", 16 }, { "MTHI", 17 }, { "MFLO", 18 }, { "MTLO", 19 }, { "DSLLV", 20 },
            { "DSRLV", 22 }, { "DSRAV", 23 }, { "MULT", 24 }, { "MULTU", 25 }, { "DIV", 26 },
            { "DIVU", 27 }, { "DMULT", 28 }, { "DMULTU", 29 }, { "DDIV", 30 }, { "DDIVU", 31 },
            { "ADD", 32 }, { "ADDU", 33 }, { "SUB", 34 }, { "SUBU", 35 }, { "AND", 36 }, { "OR", 37 },
            { "XOR", 38 }, { "NOR", 39 }, { "SLT", 42 }, { "SLTU", 43 }, { "DADD", 44 },
            { "DADDU", 45 }, { "DSUB", 46 }, { "DSUBU", 47 }, { "TGE", 48 }, { "TGEU", 49 },
            { "TLT", 50 }, { "TLTU", 51 }, { "TEQ", 52 }, { "TNE", 54 }, { "DSLL", 56 },
            { "DSRL", 58 }, { "DSRA", 59 }, { "DSLL32", 60 }, { "DSRL32", 62 }, { "DSRA32", 63 }
        };

        private static readonly Dictionary<string, int> RegimmRt = new(StringComparer.OrdinalIgnoreCase)
        {
            { "BLTZ", 0 }, { "BGEZ", 1 }, { "BLTZL", 2 }, { "BGEZL", 3 }, { "TGEI", 8 },
            { "TGEIU", 9 }, { "TLTI", 10 }, { "TLTIU", 11 }, { "TEQI", 12 }, { "TNEI", 14 },
            { "BLTZAL", 16 }, { "BGEZAL", 17 }, { "BLTZALL", 18 }, { "BGEZALL", 19 }
        };

        /// <summary>
        /// First word of each pseudo-instruction: lui for LI, the slt funct for BGT/BLE/BGE/BLT,
        /// slti for BGTI/BLEI/BGEI/BLTI, xori into the compare register for BEQI/BNEI, beq for B,
        /// REGIMM for BAL and the addu funct for CLEAR.
        /// </summary>
        private static readonly Dictionary<string, int> PseudoFirst = new(StringComparer.OrdinalIgnoreCase)
        {
            { "LI", 15 }, { "BGT", 42 }, { "BLE", 42 }, { "BGE", 42 }, { "BLT", 42 }, { "BGTI", 10 },
            { "BLEI", 10 }, { "BGEI", 10 }, { "BLTI", 10 }, { "BEQI", 14 }, { "BNEI", 14 }, { "B", 4 },
            { "BAL", 1 }, { "CLEAR", 33 }
        };

        /// <summary>
        /// Branch (or ori for LI) that closes each pseudo-instruction, chosen for the compare
        /// result its first words leave behind.
        /// </summary>
        private static readonly Dictionary<string, int> PseudoSecond = new(StringComparer.OrdinalIgnoreCase)
        {
            { "LI", 13 }, { "BGT", 5 }, { "BLE", 4 }, { "BGE", 4 }, { "BLT", 5 }, { "BGTI", 4 },
            { "BLEI", 5 }, { "BGEI", 5 }, { "BLTI", 4 }, { "BEQI", 4 }, { "BNEI", 5 }
        };

        /// <summary>
        /// Fills a 5-bit field with the number of a general register (ZERO ... RA, S8, R0-R31) or
        /// a float register (F0-F31).
        /// </summary>
        public static void CheckReg(BitArray bits, string text)
        {
            // R0-R31 and F0-F31 carry their number; "RA" and "FP" fail the parse and use the table.
            int number;
            if (text != null && text.Length > 1 && "RrFf".IndexOf(text[0]) >= 0
                && int.TryParse(text.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out number)
                && number < 32)
            {
                SetValue(bits, number);
                return;
            }

            Lookup(bits, Registers, text);
        }

        /// <summary>
        /// Fills the 6-bit primary opcode of a mnemonic: 0 (left as is) for SPECIAL forms, 1 for
        /// REGIMM branches and traps, and ADDI/ADDIU for SUBI/SUBIU.
        /// </summary>
        public static void CurrInstr(BitArray bits, string text)
        {
            Lookup(bits, Opcodes, text);
        }

        /// <summary>
        /// Fills the 6-bit SPECIAL funct field of a mnemonic.
        /// </summary>
        public static void CurrFunct(BitArray bits, string text)
        {
            Lookup(bits, Functs, text);
        }

        /// <summary>
        /// Fills the 5-bit rt field that selects a REGIMM branch or trap.
        /// </summary>
        public static void CurrBranchVal(BitArray bits, string text)
        {
            Lookup(bits, RegimmRt, text);
        }

        /// <summary>
        /// Fills the opcode of the single word LI writes for a value up to 0xFFFF (ori).
        /// </summary>
        public static void PseudoInstrLI(BitArray bits, string text)
        {
            if (string.Equals(text, "LI", StringComparison.OrdinalIgnoreCase))
            {
                SetValue(bits, 13);
            }
        }

        /// <summary>
        /// Fills the opcode or funct of the first word a pseudo-instruction expands to.
        /// </summary>
        public static void PseudoInstrLIArg1(BitArray bits, string text)
        {
            Lookup(bits, PseudoFirst, text);
        }

        /// <summary>
        /// Fills the opcode of the last word a pseudo-instruction expands to.
        /// </summary>
        public static void PseudoInstrLIArg2(BitArray bits, string text)
        {
            Lookup(bits, PseudoSecond, text);
        }

        /// <summary>
        /// Fills the funct of the word MOVE expands to (addu rd, rs, zero).
        /// </summary>
        public static void PseudoInstrMOV(BitArray bits, string text)
        {
            if (string.Equals(text, "MOVE", StringComparison.OrdinalIgnoreCase))
            {
                SetValue(bits, 33);
            }
        }

        /// <summary>
        /// Fills the 5-bit shamt field from hex digit text.
        /// </summary>
        public static void CheckShamt(BitArray bits, string text)
        {
            long value;
            if (long.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
            {
                SetValue(bits, value);
            }
        }

        /// <summary>
        /// Fills the 5-bit shamt field from decimal digit text.
        /// </summary>
        public static void CheckShamtDecimal(BitArray bits, string text)
        {
            long value;
            if (long.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value))
            {
                SetValue(bits, value);
            }
        }

        /// <summary>
        /// Fills the 5-bit shamt field from binary digit text.
        /// </summary>
        public static void CheckShamtBinary(BitArray bits, string text)
        {
            long value;
            if (long.TryParse(text, NumberStyles.AllowBinarySpecifier, CultureInfo.InvariantCulture, out value))
            {
                SetValue(bits, value);
            }
        }

        /// <summary>
        /// Sets bits from value, index 0 being the most significant bit; higher bits are dropped.
        /// </summary>
        private static void SetValue(BitArray bits, long value)
        {
            for (int i = 0; i < bits.Length; i++)
            {
                bits[i] = ((value >> (bits.Length - 1 - i)) & 1) != 0;
            }
        }

        /// <summary>
        /// Sets bits to the table value for text; an unknown or null text leaves them unchanged.
        /// </summary>
        private static void Lookup(BitArray bits, Dictionary<string, int> table, string text)
        {
            int value;
            if (text != null && table.TryGetValue(text, out value))
            {
                SetValue(bits, value);
            }
        }

        // COP1 fmt field codes, keyed by the format suffix of a float mnemonic.
        private static readonly Dictionary<string, int> FloatFormats = new Dictionary<string, int>
        {
            { "S", 16 }, { "D", 17 }, { "W", 20 }, { "L", 21 },
        };

        // COP1 function codes, keyed by the mnemonic without its last (format) suffix.
        private static readonly Dictionary<string, int> FloatFuncts = new Dictionary<string, int>
        {
            { "ADD", 0 }, { "SUB", 1 }, { "MUL", 2 }, { "DIV", 3 },
            { "SQRT", 4 }, { "ABS", 5 }, { "MOV", 6 }, { "NEG", 7 },
            { "ROUND.L", 8 }, { "TRUNC.L", 9 }, { "CEIL.L", 10 }, { "FLOOR.L", 11 },
            { "ROUND.W", 12 }, { "TRUNC.W", 13 }, { "CEIL.W", 14 }, { "FLOOR.W", 15 },
            { "CVT.S", 32 }, { "CVT.D", 33 }, { "CVT.W", 36 }, { "CVT.L", 37 },
        };

        // The 4-bit condition of c.COND.fmt, keyed by COND.
        private static readonly Dictionary<string, int> FloatConditions = new Dictionary<string, int>
        {
            { "F", 0 }, { "UN", 1 }, { "EQ", 2 }, { "UEQ", 3 },
            { "OLT", 4 }, { "ULT", 5 }, { "OLE", 6 }, { "ULE", 7 },
            { "SF", 8 }, { "NGLE", 9 }, { "SEQ", 10 }, { "NGL", 11 },
            { "LT", 12 }, { "NGE", 13 }, { "LE", 14 }, { "NGT", 15 },
        };

        // nd and tf of the float branches, as nd * 2 + tf.
        private static readonly Dictionary<string, int> FloatBranches = new Dictionary<string, int>
        {
            { "BC1F", 0 }, { "BC1T", 1 }, { "BC1FL", 2 }, { "BC1TL", 3 },
        };

        // The rs field of the COP0, COP1 and COP2 moves.
        private static readonly Dictionary<string, int> CopMoves = new Dictionary<string, int>
        {
            { "MFC0", 0 }, { "MTC0", 4 },
            { "MFC1", 0 }, { "DMFC1", 1 }, { "CFC1", 2 }, { "MTC1", 4 }, { "DMTC1", 5 }, { "CTC1", 6 },
            { "MFC2", 0 }, { "CFC2", 2 }, { "MTC2", 4 }, { "CTC2", 6 },
        };

        // The function codes of the RSP vector unit operations.
        private static readonly Dictionary<string, int> VectorFuncts = new Dictionary<string, int>
        {
            { "VMULF", 0 }, { "VMULU", 1 }, { "VRNDP", 2 }, { "VMULQ", 3 },
            { "VMUDL", 4 }, { "VMUDM", 5 }, { "VMUDN", 6 }, { "VMUDH", 7 },
            { "VMACF", 8 }, { "VMACU", 9 }, { "VRNDN", 10 }, { "VMACQ", 11 },
            { "VMADL", 12 }, { "VMADM", 13 }, { "VMADN", 14 }, { "VMADH", 15 },
            { "VADD", 16 }, { "VSUB", 17 }, { "VABS", 19 }, { "VADDC", 20 }, { "VSUBC", 21 }, { "VSAR", 29 },
            { "VLT", 32 }, { "VEQ", 33 }, { "VNE", 34 }, { "VGE", 35 },
            { "VCL", 36 }, { "VCH", 37 }, { "VCR", 38 }, { "VMRG", 39 },
            { "VAND", 40 }, { "VNAND", 41 }, { "VOR", 42 }, { "VNOR", 43 }, { "VXOR", 44 }, { "VNXOR", 45 },
            { "VRCP", 48 }, { "VRCPL", 49 }, { "VRCPH", 50 }, { "VMOV", 51 },
            { "VRSQ", 52 }, { "VRSQL", 53 }, { "VRSQH", 54 }, { "VNOP", 55 },
        };

        // The load/store kind of LWC2/SWC2, keyed by the mnemonic without its L or S.
        private static readonly Dictionary<string, int> RSPLoadKinds = new Dictionary<string, int>
        {
            { "BV", 0 }, { "SV", 1 }, { "LV", 2 }, { "DV", 3 }, { "QV", 4 }, { "RV", 5 },
            { "PV", 6 }, { "UV", 7 }, { "HV", 8 }, { "FV", 9 }, { "WV", 10 }, { "TV", 11 },
        };

        // The 4-bit e field of a VU operation, keyed by the element text in either case.
        private static readonly Dictionary<string, int> VectorElements = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "0q", 2 }, { "1q", 3 }, { "0h", 4 }, { "1h", 5 }, { "2h", 6 }, { "3h", 7 },
            { "0", 8 }, { "1", 9 }, { "2", 10 }, { "3", 11 }, { "4", 12 }, { "5", 13 }, { "6", 14 }, { "7", 15 },
        };

        // The function codes of the COP0 TLB operations and eret.
        private static readonly Dictionary<string, int> TLBFuncts = new Dictionary<string, int>
        {
            { "TLBR", 1 }, { "TLBWI", 2 }, { "TLBWR", 6 }, { "TLBP", 8 }, { "ERET", 24 },
        };

        // The COP0 register numbers, keyed by the register name.
        private static readonly Dictionary<string, int> Cop0Registers = new Dictionary<string, int>
        {
            { "INDEX", 0 }, { "RANDOM", 1 }, { "ENTRYLO0", 2 }, { "ENTRYLO1", 3 }, { "CONTEXT", 4 },
            { "PAGEMASK", 5 }, { "WIRED", 6 }, { "BADVADDR", 8 }, { "COUNT", 9 }, { "ENTRYHI", 10 },
            { "COMPARE", 11 }, { "STATUS", 12 }, { "CAUSE", 13 }, { "EPC", 14 }, { "PRID", 15 },
            { "CONFIG", 16 }, { "LLADDR", 17 }, { "WATCHLO", 18 }, { "WATCHHI", 19 }, { "XCONTEXT", 20 },
            { "ECC", 26 }, { "CACHEERR", 27 }, { "TAGLO", 28 }, { "TAGHI", 29 }, { "ERROREPC", 30 },
        };

        /// <summary>
        /// Splits a COP1 arithmetic or compare mnemonic at its last dot: "CVT.S.W" gives "CVT.S" and
        /// the fmt code of W, "C.EQ.D" gives "C.EQ" and the code of D. False for any other text.
        /// </summary>
        private static bool SplitFloat(string text, out string op, out int fmt)
        {
            int dot = text.LastIndexOf('.');
            op = dot < 0 ? "" : text.Substring(0, dot);
            fmt = 0;
            bool known = FloatFuncts.ContainsKey(op) || (op.StartsWith("C.") && FloatConditions.ContainsKey(op.Substring(2)));
            return known && FloatFormats.TryGetValue(text.Substring(dot + 1), out fmt);
        }

        /// <summary>
        /// The 6-bit COP1 opcode 010001 for any COP1 mnemonic: arithmetic, convert, compare, move
        /// (mfc1 ... ctc1) and branch (bc1f ... bc1tl).
        /// </summary>
        public static void CurrFloatInstr(BitArray bits, string text)
        {
            if (SplitFloat(text, out _, out _) || FloatBranches.ContainsKey(text) || (CopMoves.ContainsKey(text) && text.EndsWith("1")))
                SetValue(bits, 0b010001);
        }

        /// <summary>
        /// The 5-bit fmt field from the last suffix of a float mnemonic (S 16, D 17, W 20, L 21), so
        /// cvt.s.w and round.w.s give their source format.
        /// </summary>
        public static void CheckFormat(BitArray bits, string text)
        {
            if (SplitFloat(text, out _, out int fmt))
                SetValue(bits, fmt);
        }

        /// <summary>
        /// The 6-bit COP1 function code of an arithmetic or convert mnemonic, for example ADD.S 0,
        /// TRUNC.W.D 13, CVT.D.S 33.
        /// </summary>
        public static void CurrFloatFunct(BitArray bits, string text)
        {
            if (SplitFloat(text, out string op, out _) && FloatFuncts.TryGetValue(op, out int funct))
                SetValue(bits, funct);
        }

        /// <summary>
        /// The 1-bit nd (likely) flag of a float branch: set for BC1FL and BC1TL.
        /// </summary>
        public static void CurrFloatNd(BitArray bits, string text)
        {
            if (FloatBranches.TryGetValue(text, out int ndtf))
                SetValue(bits, ndtf >> 1);
        }

        /// <summary>
        /// The 1-bit tf (branch on true) flag of a float branch: set for BC1T and BC1TL.
        /// </summary>
        public static void CurrFloatTf(BitArray bits, string text)
        {
            if (FloatBranches.TryGetValue(text, out int ndtf))
                SetValue(bits, ndtf & 1);
        }

        /// <summary>
        /// The 4-bit condition of a float compare c.COND.fmt, for example C.EQ.S 2, C.NGT.D 15.
        /// </summary>
        public static void CurrConditionMnemonic(BitArray bits, string text)
        {
            if (SplitFloat(text, out string op, out _) && op.StartsWith("C.") && FloatConditions.TryGetValue(op.Substring(2), out int cond))
                SetValue(bits, cond);
        }

        /// <summary>
        /// The 5-bit rs field of a COP0, COP1 or COP2 move: MF 0, DMF 1, CF 2, MT 4, DMT 5, CT 6.
        /// </summary>
        public static void CurrMove(BitArray bits, string text)
        {
            if (CopMoves.TryGetValue(text, out int rs))
                SetValue(bits, rs);
        }

        /// <summary>
        /// The 5-bit number of a vector register V0 to V31.
        /// </summary>
        public static void CheckVectorReg(BitArray bits, string text)
        {
            if (text.Length > 1 && text[0] == 'V' && int.TryParse(text.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out int reg) && reg < 32)
                SetValue(bits, reg);
        }

        /// <summary>
        /// The 6-bit opcode of a COP2 mnemonic: 010010 for VU operations and mfc2/cfc2/mtc2/ctc2,
        /// 110010 (LWC2) for the vector loads, 111010 (SWC2) for the vector stores.
        /// </summary>
        public static void CurrVectorInstr(BitArray bits, string text)
        {
            if (VectorFuncts.ContainsKey(text) || (CopMoves.ContainsKey(text) && text.EndsWith("2")))
                SetValue(bits, 0b010010);
            else if (text.Length == 3 && (text[0] == 'L' || text[0] == 'S') && RSPLoadKinds.ContainsKey(text.Substring(1)))
                SetValue(bits, text[0] == 'L' ? 0b110010 : 0b111010);
        }

        /// <summary>
        /// The 6-bit function code of a VU operation, for example VADD 16, VNOP 55.
        /// </summary>
        public static void CurrVectorFunct(BitArray bits, string text)
        {
            if (VectorFuncts.TryGetValue(text, out int funct))
                SetValue(bits, funct);
        }

        /// <summary>
        /// The 5-bit kind field of a vector load or store, the same for L and S: BV 0, SV 1, LV 2,
        /// DV 3, QV 4, RV 5, PV 6, UV 7, HV 8, FV 9, WV 10, TV 11.
        /// </summary>
        public static void CurrRSPLoad(BitArray bits, string text)
        {
            if (text.Length == 3 && (text[0] == 'L' || text[0] == 'S') && RSPLoadKinds.TryGetValue(text.Substring(1), out int kind))
                SetValue(bits, kind);
        }

        /// <summary>
        /// The 4-bit e field of a VU operation from its element text, in either case: 0q 1q give 2 3,
        /// 0h to 3h give 4 to 7, 0 to 7 give 8 to 15.
        /// </summary>
        public static void ElementSpecifier(BitArray bits, string text)
        {
            if (VectorElements.TryGetValue(text, out int e))
                SetValue(bits, e);
        }

        /// <summary>
        /// The 4-bit element of a vector load or store: the plain number 0 to 15, with no q or h
        /// forms.
        /// </summary>
        public static void ElemNoScalarMode(BitArray bits, string text)
        {
            if (int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out int e) && e < 16)
                SetValue(bits, e);
        }

        /// <summary>
        /// The 7-bit signed offset of a vector load or store: the byte offset divided by the access
        /// size, BV 1, SV 2, LV 4, DV PV UV 8, the others 16.
        /// </summary>
        public static void VectorOffset(BitArray bits, string text, long offset)
        {
            if (text.Length == 3 && RSPLoadKinds.TryGetValue(text.Substring(1), out int kind))
                SetValue(bits, offset >> (kind == 6 || kind == 7 ? 3 : Math.Min(kind, 4)));
        }

        /// <summary>
        /// The 6-bit COP0 opcode 010000 for the TLB operations, eret, mfc0 and mtc0.
        /// </summary>
        public static void CurrCop0Instr(BitArray bits, string text)
        {
            if (TLBFuncts.ContainsKey(text) || (CopMoves.ContainsKey(text) && text.EndsWith("0")))
                SetValue(bits, 0b010000);
        }

        /// <summary>
        /// The 6-bit function code of a TLB operation or eret, for example TLBWI 2, ERET 24.
        /// </summary>
        public static void CurrTLBFunct(BitArray bits, string text)
        {
            Lookup(bits, TLBFuncts, text);
        }

        /// <summary>
        /// The 5-bit number of a COP0 register from its name, for example STATUS 12, EPC 14.
        /// </summary>
        public static void CheckCop0Reg(BitArray bits, string text)
        {
            Lookup(bits, Cop0Registers, text);
        }
    }
}
