/*
 * Checks that SyntaxConstants holds the same spellings Roslyn uses for the private, protected and
 * internal keywords and for a parsed discard, and that every public field it declares is readonly.
 */
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.Constants;

namespace ObteLin.Tests;

/// <summary>
/// S: the keyword spellings agree with Roslyn's, and the fields cannot be reassigned.
/// </summary>
public class SyntaxConstantsTests
{
    [Fact]
    public void SpellingsMatchRoslyn()
    {
        // The discard spelling is taken from the parser: the left side of `_ = F()` is an
        // identifier name whose text is the discard.
        var discard = TestCompilation.Parse("class C { void M() { _ = F(); } int F() => 0; }").GetRoot().Node<AssignmentExpressionSyntax>();

        Assert.Equal(SyntaxFacts.GetText(SyntaxKind.PrivateKeyword), SyntaxConstants.Private);
        Assert.Equal(SyntaxFacts.GetText(SyntaxKind.ProtectedKeyword), SyntaxConstants.Protected);
        Assert.Equal(SyntaxFacts.GetText(SyntaxKind.InternalKeyword), SyntaxConstants.Internal);
        Assert.Equal(((IdentifierNameSyntax)discard.Left).Identifier.Text, SyntaxConstants.Discard);
        // GetFields without flags returns the public fields, and IsInitOnly is true only for
        // readonly fields, so a const or a writable field fails; the field name is the failure
        // message.
        Assert.All(typeof(SyntaxConstants).GetFields(), field => Assert.True(field.IsInitOnly, field.Name));
    }
}
