using System.Collections;
namespace BelnoVia
{
    static class Assembler
    {
        public static BitArray Append(BitArray a, BitArray b) { throw new System.NotImplementedException(); }
        public static BitArray ConvertHexToBitArray(string hex) { throw new System.NotImplementedException(); }
        public static byte[] ToByteArray(BitArray bits) { throw new System.NotImplementedException(); }
        public static string PrefixCheck(string text) { throw new System.NotImplementedException(); }
        public static string PrefixReplace(string text) { throw new System.NotImplementedException(); }
        public static string ToDecimal(string text) { throw new System.NotImplementedException(); }
        public static string ToBinary(string text) { throw new System.NotImplementedException(); }
        public static string ToDecimalNeg(string text) { throw new System.NotImplementedException(); }
        public static string ToBinaryNeg(string text) { throw new System.NotImplementedException(); }
        public static string NegateHex(string text) { throw new System.NotImplementedException(); }
        public static long HexLiteral2signed(string text) { throw new System.NotImplementedException(); }
        public static int getIntFromBitArray(BitArray bits) { throw new System.NotImplementedException(); }
        public static BitArray IntToBinary(int value) { throw new System.NotImplementedException(); }
        public static byte[] ToByte(int index, string text) { throw new System.NotImplementedException(); }
    }
}
