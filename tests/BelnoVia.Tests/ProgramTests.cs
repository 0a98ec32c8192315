/*
 * Runs whole programs through the assembler. It checks label addresses for branches and jumps in
 * both directions, constants against literals, pseudo-instruction expansion, data directives with
 * .org padding, .include, and how semantic and syntax errors are reported and stop the output.
 */
using Xunit;

public class ProgramTests
{
    [Fact]
    public void BranchesAndJumpsLandOnTheirLabelBeforeOrAfter()
    {
        var run = Run.Assemble("""
            start:
            nop
            back:
            beq t0, t1, fwd
            bnel t0, t1, back
            bltzal t0, fwd
            blez t0, back
            b fwd
            bal back
            j fwd
            jal back
            fwd:
            nop
            """);
        // The log puts back at 0x4 and fwd at 0x24. beq at 0x4 gives (0x24 − 0x8) / 4 = 7, bnel at
        // 0x8 gives (0x4 − 0xC) / 4 = −2 = FFFE, and j fwd stores 0x24 / 4 = 9.
        Assert.Equal("00000000 11090007 5509FFFE 05100005 1900FFFC 10000003 0411FFFA 08000009 " +
                     "0C000001 00000000", run.Words);
        string log = File.ReadAllText(Path.Combine(run.Dir, "Logs", "Label_Log_prog.asm.txt"));
        Assert.Contains("Name: back\nLabel Address is: 0x4", log.Replace("\r", ""));
        Assert.Contains("Name: fwd\nLabel Address is: 0x24", log.Replace("\r", ""));
    }

    [Fact]
    public void ConstantsGiveTheSameWordsAsTheirValues()
    {
        string code = """
            top:
            addi t0, t1, @SIZE
            lui t0, @SIZE
            lw t0, @SIZE(sp)
            li t0, @SIZE
            li t0, @BIG
            subi t0, t1, @SIZE
            j @ADDR
            bgti t0, t1, @SIZE, top
            blei t0, t1, @SIZE, 0x40
            beqi t0, t1, @SIZE, there
            there:
            """;
        var named = Run.Assemble("[SIZE]: #16\n[BIG]: 0x12345678\n[ADDR]: 0x400\n" + code);
        var literal = Run.Assemble(code.Replace("@SIZE", "#16").Replace("@BIG", "0x12345678").Replace("@ADDR", "0x400"));
        Assert.Equal(literal.Words, named.Words);
        // Constant definitions emit no words, so the 14 words come from the code alone.
        Assert.Equal(14 * 4, named.Bin.Length);
        Assert.Contains("Name: BIG", File.ReadAllText(Path.Combine(named.Dir, "Logs", "Variable_Log_prog.asm.txt")));
    }

    [Fact]
    public void PseudoInstructionsExpandToWordsThatDoWhatTheySay()
    {
        var run = Run.Assemble("""
            li t0, 0x10
            li t0, 0x12345678
            li a2, 0x0000FFFF
            li a1, #305419896
            li t0, #10000
            j done
            move t0, t1
            subi t0, t1, #4
            clear t0
            bgt t0, t1, t2, done
            bge t0, t1, t2, done
            bgti t0, t1, 0x5, done
            blti t0, t1, 0x5, done
            bnei t0, t1, 0x5, done
            done:
            """);
        // li gives one ori when the value fits in 16 unsigned bits and lui plus ori otherwise.
        // subi becomes addi with −4 (FFFC). blti takes three words and the other branch forms two
        // each, so done lands at word 0x16, the value j done encodes.
        Assert.Equal("34080010 3C081234 35085678 3406FFFF 3C051234 34A55678 34082710 08000016 01204021 2128FFFC 00004021 " +
                     "0149402A 14080009 012A402A 10080007 29280006 10080005 " +
                     "29280005 29080001 10080002 39280005 14080000", run.Words);
    }

    [Fact]
    public void DataDirectivesPlaceTheirBytesAndLabelsAfterThemResolve()
    {
        var run = Run.Assemble("""
            .ascii "hi"
            .asciiz "yo!"
            .asciiz ""
            .hex { AD }
            one:
            b one
            .org 0x20
            two:
            j two
            bal one
            """);
        // The data takes 2 + 4 + 1 + 1 = 8 bytes, so one is at 0x8 and b one branches to itself
        // with −1. .org 0x20 pads five zero words, putting two at 0x20; bal one at 0x24 gives (0x8
        // − 0x28) / 4 = −8.
        Assert.Equal("6869796F 210000AD 1000FFFF 00000000 00000000 00000000 00000000 00000000 " +
                     "08000008 0411FFF8", run.Words);
    }

    [Fact]
    public void IncludedFileIsAssembledOnceWhereItStands()
    {
        var run = Run.Assemble("nop\n.include \"lib.asm\"\naddi t0, t1, @LIBC\nj there\nthere:\nnop\n",
                               ("lib.asm", "[LIBC]: 0x7\nori t0, t1, @LIBC\n"));
        // The included lines are assembled at the .include, so ori takes address 0x4. LIBC stays
        // visible to the main file, and there lands at 0x10.
        Assert.Equal("00000000 35280007 21280007 08000004 00000000", run.Words);

        var missing = Run.Assemble("nop\n.include \"missing.asm\"\n");
        Assert.Contains("missing.asm does not exist", missing.Output);
        Assert.Equal(-23 & 0xFF, missing.ExitCode);
    }

    [Fact]
    public void ErrorsAreReportedWithTheirLineAndStopTheOutput()
    {
        var undefined = Run.Assemble("[SIZE]: #4\naddi t0, t1, @SIZE\naddi t0, t1, @NOPE\nnop\n");
        Assert.Contains("Error at line 3: addit0,t1,@NOPE", undefined.Output);
        // After the first semantic error no further word is written, even for the valid nop.
        Assert.Equal("21280004", undefined.Words);

        var li = Run.Assemble("nop\nli t0, @NOPE\nnop\n");
        Assert.Contains("Error at line 2: lit0,@NOPE: constant @NOPE is not defined", li.Output);
        Assert.Equal((1, "00000000"), (li.ExitCode, li.Words));

        var names = Run.Assemble("here:\nnop\nbgti t0, t1, 0x5, nowhere\nbgti t0, t1, @NOPE, 0x40\n");
        Assert.Contains("Error at line 3: bgtit0,t1,0x5,nowhere: label nowhere is not defined", names.Output);
        // Both lines are reported, so checking goes on after output has stopped.
        Assert.Contains("Error at line 4: bgtit0,t1,@NOPE,0x40: constant @NOPE is not defined", names.Output);
        Assert.Equal((1, "00000000"), (names.ExitCode, names.Words));

        var shift = Run.Assemble("nop\nsll t0, t1, #32\nnop\n");
        Assert.Contains("Error at line 2: sllt0,t1,#32", shift.Output);
        // #32 is outside 0–31 and is rejected by the checks, not the parser.
        Assert.Equal("00000000", shift.Words);
    }

    [Fact]
    public void SyntaxErrorsOfParserLexerAndIncludedFileStopTheRun()
    {
        var parse = Run.Assemble("nop\nsll t0, t1, 5\nnop\n");
        Assert.Contains("line 2:12 no viable alternative at input '5'", parse.Output);
        // A syntax error ends the run before either pass, leaving an empty output file. Column 12
        // is the zero-based position of the unprefixed 5.
        Assert.Equal((1, ""), (parse.ExitCode, parse.Words));

        var lexer = Run.Assemble("nop\naddi t0, t1, #-1\n");
        Assert.Contains("line 2:13 token recognition error at: '#-'", lexer.Output);
        Assert.Equal((1, ""), (lexer.ExitCode, lexer.Words));

        var included = Run.Assemble("nop\n.include \"part.asm\"\nnop\n", ("part.asm", "nop\n[0]: 0x10\n"));
        // The error inside the included file is reported once, with that file's line number. The
        // nop before the .include is still written.
        Assert.Equal("line 2:1 mismatched input '0' expecting TEXT", Assert.Single(included.Output.Split('\n'), l => l.StartsWith("line ")));
        Assert.Equal((1, "00000000"), (included.ExitCode, included.Words));
    }
}
