namespace BelnoVia { class MainRoutine { public static string asmfilepath; public System.IO.FileStream fs; static void Main(string[] a){} } }
