/*
 * Feeds FPU, RSP vector, COP0 and TLB forms to the assembler and checks every written word. The
 * branch to a label at the end of each case also checks that each form above it took exactly one
 * word.
 */
using Xunit;

public class CopTests
{
    [Fact]
    public void FpuFormsGiveTheR4300Words()
    {
        // bc1t sits at 0x20 and done at 0x2C, so the branch field is (0x2C − 0x24) / 4 = 2.
        var run = Run.Assemble("""
            add.s f0, f2, f4
            add.d f0, f2, f4
            sqrt.s f0, f2
            cvt.s.w f0, f2
            c.eq.s f2, f4
            mfc1 t0, f2
            mtc1 t0, f2
            cfc1 t0, f31
            bc1t done
            lwc1 f2, 0x10(sp)
            swc1 f2, 0x10(sp)
            done:
            nop
            """);
        Assert.Equal(
            "46041000 46241000 46001004 46801020 46041032 44081000 44881000 4448F800 " +
            "45010002 C7A20010 E7A20010 00000000", run.Words);
    }

    [Fact]
    public void RspVectorFormsGiveTheRspWords()
    {
        var run = Run.Assemble("""
            [OFF]: 0x20
            [OFFP]: 0x10
            vadd v1, v2, v3[1q]
            vadd v1, v2, v3
            mfc2 t0, v1[2]
            mtc2 t0, v1[2]
            lqv v1[0], 0x10(a0)
            sqv v1[0], 0x10(a0)
            ssv v2[4], 0x4(sp)
            lqv v1[0], @OFF(a0)
            sqv v1, @OFF(a0)
            lpv v31[6], #8(r7)
            suv v14, @OFFP(t6)
            bne t0, t1, done
            nop
            done:
            nop
            """);
        // Vector load/store offsets are divided by the element size. With lqv/sqv, 0x10 gives 1
        // and @OFF = 0x20 gives 2; ssv 0x4 gives 2, lpv #8 gives 1, and suv @OFFP = 0x10 gives 2.
        Assert.Equal(
            "4A631050 4A031050 48080900 48880900 C8812001 E8812001 EBA20A02 C8812002 " +
            "E8812002 C8FF3301 E9CE3802 15090001 00000000 00000000", run.Words);
    }

    [Fact]
    public void TlbAndCop0FormsGiveTheR4300WordsAndKeepLabelsInPlace()
    {
        var run = Run.Assemble("""
            tlbwi
            eret
            mtc0 t0, status
            mfc0 t0, epc
            bne t0, t1, done
            nop
            done:
            nop
            """);
        Assert.Equal("42000002 42000018 40886000 40087000 15090001 00000000 00000000", run.Words);
    }
}
