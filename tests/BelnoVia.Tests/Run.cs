using System.Diagnostics;

/// <summary>
/// Runs the built program the way a user does, in a fresh folder: prog.asm in, prog.bin and the
/// console out.
/// </summary>
record Run(string Output, byte[] Bin, int ExitCode, string Dir)
{
    public static Run Assemble(string source, params (string Name, string Text)[] files)
    {
        string dir = Directory.CreateTempSubdirectory("belnovia").FullName;
        File.WriteAllText(Path.Combine(dir, "prog.asm"), source);
        foreach (var f in files)
            File.WriteAllText(Path.Combine(dir, f.Name), f.Text);
        var start = new ProcessStartInfo("dotnet") { WorkingDirectory = dir, RedirectStandardOutput = true, RedirectStandardInput = true };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "BelnoVia.dll"));
        start.ArgumentList.Add("prog.asm");
        start.ArgumentList.Add("prog.bin");
        using var process = Process.Start(start)!;
        process.StandardInput.Close();
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        string bin = Path.Combine(dir, "prog.bin");
        return new Run(output, File.Exists(bin) ? File.ReadAllBytes(bin) : [], process.ExitCode, dir);
    }

    /// <summary>The output as big-endian words in hex, one space between them.</summary>
    public string Words => string.Join(" ", Bin.Chunk(4).Select(w => Convert.ToHexString(w)));
}
