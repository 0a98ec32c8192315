/*
 * Assembles one word per CPU form and compares it with big-endian hex, including the same shift
 * amount in every number prefix. It then checks that an immediate out of range is reported and
 * ends the output.
 */
using Xunit;

public class CpuTests
{
    [Fact]
    public void EachCpuFormGivesTheR4300Word()
    {
        // 0x4, $4, #4 and %100 are the hex, hex, decimal and binary spellings of 4, and all four
        // must give the same word. Likewise 0X4 and $1F, #31, %11111 for srl.
        var run = Run.Assemble("""
            add t0, t1, t2
            sllv t0, t1, t2
            mult t0, t1
            sll t0, t1, 0x4
            sll t0, t1, $4
            sll t0, t1, #4
            sll t0, t1, %100
            srl t0, t1, 0X4
            srl t0, t1, $1F
            srl t0, t1, #31
            srl t0, t1, %11111
            syscall
            break
            sync
            addi t0, t1, 0x10
            addi t0, t1, 0x00000010
            ori t0, t1, #255
            lui t0, 0x1234
            lw t0, 0x10(sp)
            lw t0, 0x00010(sp)
            sw t0, 0x10(sp)
            lbu t0, 0x1(a0)
            mfhi t0
            mthi t0
            jr ra
            jalr ra, t0
            tge t0, t1
            tgei t0, 0x10
            j 0x80000400
            nop
            """);
        // j 0x80000400 keeps the address shifted right by two in its low 26 bits: 0x400 / 4 =
        // 0x100, and the top bits are dropped.
        Assert.Equal(
            "012A4020 01494004 01090018 00094100 00094100 00094100 00094100 00094102 " +
            "000947C2 000947C2 000947C2 0000000C 0000000D 0000000F 21280010 21280010 352800FF " +
            "3C081234 8FA80010 8FA80010 AFA80010 90880001 00004010 01000011 03E00008 0100F809 " +
            "01090030 05080010 08000100 00000000", run.Words);
        Assert.Equal(0, run.ExitCode);
    }

    [Fact]
    public void ImmediateOverRangeIsReportedAndStopsTheOutput()
    {
        // 0x10000 does not fit in 16 bits. The message shows the instruction with its spaces
        // dropped, and only the first add is written, not the one after.
        var run = Run.Assemble("add t0, t1, t2\naddi t0, t1, 0x10000\nadd t0, t1, t2\n");
        Assert.Contains("Error at line 2: addit0,t1,0x10000", run.Output);
        Assert.Equal("012A4020", run.Words);
        Assert.Equal(1, run.ExitCode);
    }
}
