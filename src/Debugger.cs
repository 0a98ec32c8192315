namespace BelnoVia
{
    static class Debugger
    {
        public static bool IsErrorAvailable = false;
        public static void OverflowError(ulong num) { }
        public static void ShiftOverflowError(ulong num) { }
        public static void PrintVarVectorValueError(ulong num) { }
        public static void PrintVariableError(string[] names, string name) { }
    }
}
