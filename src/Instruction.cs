using System.Collections;
namespace BelnoVia
{
    static partial class Instruction
    {
        public static void CheckReg(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CurrInstr(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CurrFunct(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CurrBranchVal(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void PseudoInstrLI(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void PseudoInstrLIArg1(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void PseudoInstrLIArg2(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void PseudoInstrMOV(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CheckShamt(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CheckShamtDecimal(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CheckShamtBinary(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CurrFloatInstr(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CheckFormat(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CurrFloatFunct(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CurrFloatNd(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CurrFloatTf(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CurrConditionMnemonic(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CurrMove(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CheckVectorReg(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CurrVectorInstr(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CurrVectorFunct(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void CurrRSPLoad(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void ElementSpecifier(BitArray bits, string text) { throw new System.NotImplementedException(); }
        public static void ElemNoScalarMode(BitArray bits, string text) { throw new System.NotImplementedException(); }
    }
}
