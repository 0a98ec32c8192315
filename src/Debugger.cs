using System;

namespace BelnoVia
{
    /// <summary>
    /// Reports an error with the line and source text that MIPSAssemblyFinalListener stored for the
    /// instruction being checked, and sets IsErrorAvailable so that no further word is written.
    /// </summary>
    static class Debugger
    {
        public static bool IsErrorAvailable = false;

        /// <summary>
        /// An immediate that does not fit its 16-bit field.
        /// </summary>
        public static void OverflowError(ulong num)
        {
            Report("immediate 0x" + num.ToString("X") + " is over 0xFFFF");
        }

        /// <summary>
        /// A shift amount that does not fit the 5-bit shamt field.
        /// </summary>
        public static void ShiftOverflowError(ulong num)
        {
            Report("shift amount " + num + " is over 31");
        }

        /// <summary>
        /// A vector load/store offset over 511.
        /// </summary>
        public static void PrintVectorOffsetError(ulong num)
        {
            Report("vector offset " + num + " is over 511");
        }

        /// <summary>
        /// A constant used with @ that no definition names.
        /// </summary>
        public static void PrintVariableError(string[] VariableName, string name)
        {
            Report("constant @" + name + " is not defined");
        }

        /// <summary>
        /// A label that a branch or jump names and no definition gives.
        /// </summary>
        public static void PrintLabelError(string name)
        {
            Report("label " + name + " is not defined");
        }

        private static void Report(string message)
        {
            Console.WriteLine("Error at line " + MIPSAssemblyFinalListener.currentline + ": " +
                              MIPSAssemblyFinalListener.WholeCode + ": " + message);
            IsErrorAvailable = true;
        }
    }
}
