/*
 * Parses single lines with the generated lexer and parser directly and checks which labelled
 * alternative each line becomes. One mnemonic maps to different forms depending on whether an
 * operand is a number, a label or an @constant, and on whether a vector register carries an
 * element.
 */
using Antlr4.Runtime;
using BelnoVia;
using Xunit;

public class ParserTests
{
    [Theory]
    [InlineData("add t0, t1, t2", "RTypeInstruction")]
    [InlineData("sllv t0, t1, t2", "RTypeReservedInstruction")]
    [InlineData("mult t0, t1", "MulDivInstruction")]
    [InlineData("sll t0, t1, 0x4", "ShiftTypeInstruction")]
    [InlineData("syscall", "CLTypeInstruction")]
    [InlineData("sync", "SyncTypeInstruction")]
    [InlineData("clear t0", "ClearTypeInstruction")]
    [InlineData("addi t0, t1, 0x10", "ITypeInstruction")]
    [InlineData("lw t0, 0x10(sp)", "BaseTypeInstruction")]
    [InlineData("lui t0, 0x1234", "LuiTypeInstruction")]
    [InlineData("addi t0, t1, @SIZE", "ITypeInstructionVariable")]
    [InlineData("lw t0, @SIZE(sp)", "BaseTypeInstructionVariable")]
    [InlineData("lui t0, @SIZE", "LuiTypeInstructionVariable")]
    [InlineData("li t0, #16", "LITypeInstruction")]
    [InlineData("li t0, @SIZE", "LITypeInstructionVariable")]
    [InlineData("move t0, t1", "MOVTypeInstruction")]
    [InlineData("mfhi t0", "HILOTypeInstruction")]
    [InlineData("mthi t0", "HILOType2Instruction")]
    [InlineData("subi t0, t1, %101", "SubiTypeInstruction")]
    [InlineData("subi t0, t1, @SIZE", "SubiTypeInstructionVariable")]
    [InlineData("beq t0, t1, 0x10", "BTypeInstruction")]
    [InlineData("bltz t0, 0x10", "BTypeInstruction2")]
    [InlineData("bgt t0, t1, t2, 0x10", "BTypeInstruction3")]
    [InlineData("b 0x10", "BTypeInstruction4")]
    [InlineData("blez t0, 0x10", "BTypeInstruction5")]
    [InlineData("bgti t0, t1, 0x5, 0x10", "BTypeInstruction6")]
    [InlineData("beqi t0, t1, 0x5, 0x10", "BTypeInstruction7")]
    [InlineData("beq t0, t1, loop", "BTypeInstructionLabel")]
    [InlineData("bltz t0, loop", "BTypeInstruction2Label")]
    [InlineData("bgt t0, t1, t2, loop", "BTypeInstruction3Label")]
    [InlineData("bal loop", "BTypeInstruction4Label")]
    [InlineData("blez t0, loop", "BTypeInstruction5Label")]
    [InlineData("bgti t0, t1, 0x5, loop", "BTypeInstruction6Label")]
    [InlineData("bgti t0, t1, @SIZE, 0x10", "BTypeInstruction6Variable")]
    [InlineData("bgti t0, t1, @SIZE, loop", "BTypeInstruction6LabelVariable")]
    [InlineData("beqi t0, t1, 0x5, loop", "BTypeInstruction7Label")]
    [InlineData("beqi t0, t1, @SIZE, 0x10", "BTypeInstruction7Variable")]
    [InlineData("beqi t0, t1, @SIZE, loop", "BTypeInstruction7LabelVariable")]
    [InlineData("j $80000400", "JTypeInstruction")]
    [InlineData("jr ra", "JRTypeInstruction")]
    [InlineData("jalr ra, t0", "JALRTypeInstruction")]
    [InlineData("jal loop", "JTypeInstructionLabel")]
    [InlineData("j @SIZE", "JTypeInstructionVariable")]
    [InlineData("tgei t0, 0x10", "TrapTypeInstruction")]
    [InlineData("tge t0, t1", "TrapTypeInstruction2")]
    [InlineData("sqrt.s f0, f2", "FRTypeInstruction2")]
    [InlineData("ADD.D f0, f2, f4", "FRTypeInstruction")]
    [InlineData("c.eq.s f2, f4", "FConTypeInstruction")]
    [InlineData("mfc1 t0, f2", "FMovTypeInstruction")]
    [InlineData("bc1t 0x10", "FBTypeInstruction")]
    [InlineData("bc1f loop", "FBTypeInstructionLabel")]
    [InlineData(".hex { DE AD }", "HexWriteInstruction")]
    [InlineData("loop:", "LabelDefinition")]
    [InlineData("[SIZE]: #16", "VariableDefinition")]
    [InlineData("vadd v1, v2, v3", "VRTypeInstruction")]
    [InlineData("vadd v1, v2, v3[1q]", "VRTypeInstructionEl")]
    [InlineData("mfc2 t0, v2", "VMovTypeInstruction")]
    [InlineData("mtc2 t0, v2[4]", "VMovTypeInstructionEl")]
    [InlineData("lqv v1, 0x10(a0)", "VLoadStoreInstruction")]
    [InlineData("sqv v1[0], 0x10(a0)", "VLoadStoreInstructionEl")]
    [InlineData("lqv v1, @OFF(a0)", "VLoadStoreInstructionVariable")]
    [InlineData("sqv v1[0], @OFF(a0)", "VLoadStoreInstructionElVariable")]
    [InlineData("tlbwi", "TLBType")]
    [InlineData("mtc0 t0, status", "TLBMovType")]
    [InlineData(".include \"other.asm\"", "IncludeTypeInstruction")]
    [InlineData(".org 0x80000400", "ORGTypeInstruction")]
    [InlineData(".ascii \"text\"", "ASCIITypeInstruction")]
    [InlineData(".asciiz \"text\" // comment", "ASCIIZTypeInstruction")]
    [InlineData("NOP /* block */", "NOPTypeInstruction")]
    public void EachFormParsesToItsContext(string line, string form)
    {
        // Each row gets its own lexer and parser over just that line, so nothing carries over
        // between rows.
        var parser = new MIPSAssemblyParser(new CommonTokenStream(new MIPSAssemblyLexer(new AntlrInputStream(line))));
        // instruction() parses one instruction and does not itself demand end of input. A line
        // whose tail went unparsed could pass without the EOF check below.
        var tree = parser.instruction();
        // NumberOfSyntaxErrors counts the errors the parser reported, whatever listeners are
        // attached.
        Assert.Equal(0, parser.NumberOfSyntaxErrors);
        // Confirms the whole line, trailing comment included, was consumed.
        Assert.Equal(TokenConstants.Eof, parser.CurrentToken.Type);
        // ANTLR names a labelled alternative's context class after the label plus Context, so the
        // type name tells which alternative matched.
        Assert.Equal(form + "Context", tree.GetType().Name);
    }

    /// <summary>
    /// add needs three registers. With two, the full program rule reports exactly one error.
    /// </summary>
    [Fact]
    public void MissingOperandIsASyntaxError()
    {
        var parser = new MIPSAssemblyParser(new CommonTokenStream(new MIPSAssemblyLexer(new AntlrInputStream("add t0, t1\n"))));
        parser.mips32code();
        Assert.Equal(1, parser.NumberOfSyntaxErrors);
    }
}
