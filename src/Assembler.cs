using System;
using System.Collections;
using System.Globalization;
using System.Linq;

namespace BelnoVia
{
    /// <summary>
    /// Bit and number helpers shared by the passes. A BitArray field holds its most significant
    /// bit at index 0, and numbers given as text come back as hex digit text.
    /// </summary>
    static class Assembler
    {
        /// <summary>
        /// Joins two fields: first in front, second after it.
        /// </summary>
        public static BitArray Append(BitArray first, BitArray second)
        {
            BitArray result = new BitArray(first.Length + second.Length);
            for (int i = 0; i < first.Length; i++)
                result[i] = first[i];
            for (int i = 0; i < second.Length; i++)
                result[first.Length + i] = second[i];
            return result;
        }

        /// <summary>
        /// Four bits a hex digit, most significant first. Example: "1A" gives 00011010.
        /// </summary>
        public static BitArray ConvertHexToBitArray(string hex)
        {
            BitArray result = new BitArray(hex.Length * 4);
            for (int i = 0; i < hex.Length; i++)
            {
                int digit = int.Parse(hex[i].ToString(), NumberStyles.HexNumber);
                for (int b = 0; b < 4; b++)
                    result[i * 4 + b] = (digit & (8 >> b)) != 0;
            }
            return result;
        }

        /// <summary>
        /// Packs the bits eight a byte, index 0 as the high bit of the first byte, so a word comes
        /// out big-endian.
        /// </summary>
        public static byte[] ToByteArray(BitArray bits)
        {
            byte[] result = new byte[(bits.Length + 7) / 8];
            for (int i = 0; i < bits.Length; i++)
                if (bits[i])
                    result[i / 8] |= (byte)(0x80 >> (i % 8));
            return result;
        }

        /// <summary>
        /// The number prefix of the text: "#" decimal, "%" binary, "0x" (either case) or "$" hex,
        /// else an empty string.
        /// </summary>
        public static string PrefixCheck(string text)
        {
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return "0x";
            if (text.StartsWith("#") || text.StartsWith("%") || text.StartsWith("$"))
                return text.Substring(0, 1);
            return "";
        }

        /// <summary>
        /// The text without its number prefix.
        /// </summary>
        public static string PrefixReplace(string text)
        {
            return text.Substring(PrefixCheck(text).Length);
        }

        /// <summary>
        /// The value of number text read by its prefix: "#" decimal, "%" binary, else hex.
        /// </summary>
        public static ulong ToNumber(string text)
        {
            string prefix = PrefixCheck(text);
            return Convert.ToUInt64(PrefixReplace(text), prefix == "#" ? 10 : prefix == "%" ? 2 : 16);
        }

        /// <summary>
        /// Decimal digit text to four or more hex digits.
        /// </summary>
        public static string DecimalToHex(string text)
        {
            return long.Parse(text, NumberStyles.Integer).ToString("X4");
        }

        /// <summary>
        /// Binary digit text to four or more hex digits.
        /// </summary>
        public static string BinaryToHex(string text)
        {
            return Convert.ToInt64(text, 2).ToString("X4");
        }

        /// <summary>
        /// Decimal digit text to the four hex digits of its 16-bit negation.
        /// </summary>
        public static string DecimalToNegatedHex(string text)
        {
            return NegateHex(DecimalToHex(text));
        }

        /// <summary>
        /// Binary digit text to the four hex digits of its 16-bit negation.
        /// </summary>
        public static string BinaryToNegatedHex(string text)
        {
            return NegateHex(BinaryToHex(text));
        }

        /// <summary>
        /// Hex digit text to the four hex digits of its 16-bit two's complement negation.
        /// </summary>
        public static string NegateHex(string text)
        {
            return ((-long.Parse(text, NumberStyles.HexNumber)) & 0xFFFF).ToString("X4");
        }

        /// <summary>
        /// Eight hex digits read as a signed 32-bit value.
        /// </summary>
        public static long HexLiteral2signed(string text)
        {
            return (int)uint.Parse(text, NumberStyles.HexNumber);
        }

        /// <summary>
        /// The int that BitArray's own conversion gives: index 0 becomes bit 0.
        /// </summary>
        public static int getIntFromBitArray(BitArray bits)
        {
            int[] result = new int[1];
            bits.CopyTo(result, 0);
            return result[0];
        }

        /// <summary>
        /// The 32 bits that BitArray's own conversion gives: bit 0 at index 0.
        /// </summary>
        public static BitArray IntToBinary(int value)
        {
            return new BitArray(new int[] { value });
        }

        /// <summary>
        /// The big-endian bytes of a 32-bit hex value, from byte index on.
        /// </summary>
        public static byte[] ToByte(int index, string hex)
        {
            byte[] bytes = BitConverter.GetBytes(uint.Parse(hex, NumberStyles.HexNumber));
            return bytes.Reverse().Skip(index).ToArray();
        }
    }
}
