/*
 * Tests the generated protobuf classes for the UCFG format. The descriptor must list its message
 * types in a fixed order, each bound to the expected class, and a populated graph must survive
 * serialization. Oneof fields must keep only the last member set, truncated input must be
 * rejected, and UcfgException must carry its message and inner exception.
 */
namespace ObteLin.Tests;

using Google.Protobuf;
using ObteLin.ControlFlowGraph;
using ObteLin.Protobuf.Ucfg;
using Xunit;

public class UcfgTests
{
    /// <summary>
    /// Expected message types in descriptor order; the first test compares names, ClrType and
    /// Descriptor position by position, so any reorder or addition in the schema must be mirrored
    /// here.
    /// </summary>
    private static readonly Type[] MessageClasses =
    [
        typeof(UCFG), typeof(BasicBlock), typeof(Instruction), typeof(AssignCall), typeof(NewObject),
        typeof(Return), typeof(Jump), typeof(Expression), typeof(Variable), typeof(Constant),
        typeof(This), typeof(ClassName), typeof(FieldAccess), typeof(Location),
    ];

    [Fact]
    public void Descriptor_NamesFourteenMessagesInOrder_EachBoundToItsClass()
    {
        var file = UcfgReflection.Descriptor;
        Assert.Equal("ucfg.proto", file.Name);
        Assert.Equal(MessageClasses.Select(t => t.Name), file.MessageTypes.Select(m => m.Name));
        Assert.Same(file.MessageTypes[0], UCFG.Descriptor);
        for (var i = 0; i < MessageClasses.Length; i++)
        {
            Assert.Equal(MessageClasses[i], file.MessageTypes[i].ClrType);
            // Reading each class's static Descriptor by reflection checks that it is the same
            // object the file descriptor lists at that index.
            Assert.Same(file.MessageTypes[i], MessageClasses[i].GetProperty("Descriptor").GetValue(null));
        }
    }

    [Fact]
    public void Ucfg_SurvivesBinaryRoundTrip()
    {
        var call = new AssignCall
        {
            Variable = new Variable { Name = "%0" },
            MethodId = "System.String.Concat(string, string)",
            Args =
            {
                new Expression { Const = new Constant { Value = "\"a\"" } },
                new Expression { Var = new Variable { Name = "s" } },
            },
        };
        var block = new BasicBlock { Id = "0", Jump = new Jump { Destinations = { "1" } } };
        block.Instructions.Add(new Instruction { Assigncall = call });
        var ucfg = new UCFG
        {
            MethodId = "C.M(string)",
            Location = new Location { FileId = "a.cs", StartLine = 1, StartLineOffset = 2, EndLine = 3, EndLineOffset = 4 },
            Parameters = { "s" },
            Entries = { "0" },
            BasicBlocks = { block },
        };

        // The parsed graph is a new object, so Assert.Equal relies on the generated value
        // equality, which compares every field down through nested blocks and the repeated
        // arguments.
        var parsed = UCFG.Parser.ParseFrom(ucfg.ToByteArray());

        Assert.NotSame(ucfg, parsed);
        Assert.Equal(ucfg, parsed);
        var parsedCall = parsed.BasicBlocks[0].Instructions[0].Assigncall;
        Assert.Equal(AssignCall.TargetOneofCase.Variable, parsedCall.TargetCase);
        Assert.Equal("\"a\"", parsedCall.Args[0].Const.Value);
        Assert.Equal(Expression.ExprOneofCase.Var, parsedCall.Args[1].ExprCase);
        Assert.Equal(BasicBlock.TerminatorOneofCase.Jump, parsed.BasicBlocks[0].TerminatorCase);
    }

    [Fact]
    public void Oneof_KeepsLastMemberSet()
    {
        var block = new BasicBlock { Ret = new Return() };
        Assert.Equal(BasicBlock.TerminatorOneofCase.Ret, block.TerminatorCase);

        // Setting another member of the same oneof clears the first, so Ret becomes null and the
        // case switches to Jump.
        block.Jump = new Jump();

        Assert.Equal(BasicBlock.TerminatorOneofCase.Jump, block.TerminatorCase);
        Assert.Null(block.Ret);
    }

    [Fact]
    public void Parser_RejectsGarbage() =>
        // Field 1 announces 5 bytes, but only 1 follows.
        Assert.Throws<InvalidProtocolBufferException>(() => UCFG.Parser.ParseFrom(new byte[] { 0x0A, 0x05, 0x61 }));

    [Fact]
    public void UcfgException_KeepsMessageAndInner()
    {
        var inner = new InvalidOperationException("inner");

        var ex = new UcfgException("m", inner);

        Assert.Equal("m", ex.Message);
        Assert.Same(inner, ex.InnerException);
    }
}
