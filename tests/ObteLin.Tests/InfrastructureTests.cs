using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Operations;
using ObteLin.ShimLayer;
using ObteLin.ShimLayer.Common;

namespace ObteLin.Tests;

public class InfrastructureTests
{
    [Fact]
    public void OperationWrapperReadsBlockAndParent()
    {
        var compiled = TestCompilation.Compile("class C { int M(int a, int b) { var s = a + b; return s; } }");
        var body = compiled.Operation<BlockSyntax>();

        var block = IBlockOperationWrapper.From(body);

        Assert.Equal(2, block.Operations.Length);
        Assert.Same(body, IOperationShimExtensions.get_Parent(block.Operations[0]));
    }

    [Fact]
    public void WrapperResultIsConvertedToWrapper()
    {
        var root = TestCompilation.Parse("class C { void M(object o) { if (o is var v) { } } }").GetRoot();

        var pattern = VarPatternSyntaxWrapper.From(root.Node<SyntaxNode>(n => n.IsKind(Microsoft.CodeAnalysis.CSharp.SyntaxKind.VarPattern)));

        Assert.Equal("v", pattern.Designation.WrappedInstance.ToString());
    }

    [Fact]
    public void ShimEnumCrossesByValue()
    {
        var compiled = TestCompilation.Compile("class C { int M(int a, int b) => a + b; }");

        var binary = IBinaryOperationWrapper.From(compiled.Operation<BinaryExpressionSyntax>());

        Assert.Equal(ObteLin.ShimLayer.BinaryOperatorKind.Add, binary.OperatorKind);
    }

    [Fact]
    public void FromGivesDefaultForNullAndThrowsForWrongKind()
    {
        var compiled = TestCompilation.Compile("class C { void M() { N(); } void N() { } }");
        var invocation = compiled.Operation<InvocationExpressionSyntax>();

        Assert.Null(IBinaryOperationWrapper.From(null).WrappedInstance);
        var error = Assert.Throws<InvalidCastException>(() => IBinaryOperationWrapper.From(invocation));
        Assert.Contains(invocation.GetType().FullName, error.Message);
        Assert.Contains("Microsoft.CodeAnalysis.Operations.IBinaryOperation", error.Message);
    }

    [Fact]
    public void MissingMemberGivesDelegateThatThrowsWhenCalled()
    {
        var accessor = AccessorFactory.CreateProperty<Func<SyntaxNode, int>>(typeof(SyntaxNode), "NoSuchProperty");
        var missingType = AccessorFactory.CreateMethod<Func<object, int>>(TypeRegister.LatestType("No.Such.Type"), "M");

        Assert.Throws<InvalidOperationException>(() => accessor(Microsoft.CodeAnalysis.CSharp.SyntaxFactory.IdentifierName("x")));
        Assert.Throws<InvalidOperationException>(() => missingType(new object()));
    }
}
