/*
 * Checks that AccessorFactory, asked for a property SyntaxNode lacks or a method on a type
 * TypeRegister cannot find, still returns a delegate, which throws InvalidOperationException only
 * when called.
 */
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.Tests;

public class InfrastructureTests
{
    [Fact]
    public void MissingMemberGivesDelegateThatThrowsWhenCalled()
    {
        var accessor = AccessorFactory.CreateProperty<Func<SyntaxNode, int>>(typeof(SyntaxNode), "NoSuchProperty");
        var missingType = AccessorFactory.CreateMethod<Func<object, int>>(TypeRegister.LatestType("No.Such.Type"), "M");

        Assert.Throws<InvalidOperationException>(() => accessor(Microsoft.CodeAnalysis.CSharp.SyntaxFactory.IdentifierName("x")));
        Assert.Throws<InvalidOperationException>(() => missingType(new object()));
    }
}
