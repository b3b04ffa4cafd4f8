/*
 * Checks the syntax wrapper types against the Roslyn node types they wrap, over nodes of the
 * parsed corpus. One test derives each wrapper's Roslyn type from its name and collects contract
 * faults from WrapperContractTests.ContractFaults. The other tests read properties through From,
 * rebuild nodes with With and Add members, confirm the original node stays unchanged, and check
 * that From rejects a node of the wrong type with InvalidCastException. A last test checks which
 * of two names TypeRegister.LatestType resolves.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer;
using ObteLin.ShimLayer.Common;

namespace ObteLin.Tests;

/// <summary>
/// The syntax wrappers: their contract, and patterns, designations, tuples, newer declarations and
/// expressions, and directive trivia, each checked against the real Roslyn 5.12 member over SyntaxRoot.
/// </summary>
public class SyntaxWrapperTests
{
    /// <summary>
    /// The root of the corpus, parsed once and shared by every test.
    /// </summary>
    private static readonly SyntaxNode SyntaxRoot = TestCompilation.Parse(Corpora.SyntaxSource).GetRoot();

    /// <summary>
    /// These are the wrappers the contract test covers; each name without its Wrapper suffix must
    /// name a Roslyn syntax type.
    /// </summary>
    private static readonly Type[] SyntaxWrappers =
    [
        typeof(VarPatternSyntaxWrapper), typeof(TypePatternSyntaxWrapper), typeof(UnaryPatternSyntaxWrapper), typeof(ParenthesizedPatternSyntaxWrapper),
        typeof(ListPatternSyntaxWrapper), typeof(PositionalPatternClauseSyntaxWrapper), typeof(WhenClauseSyntaxWrapper), typeof(VariableDesignationSyntaxWrapper),
        typeof(ParenthesizedVariableDesignationSyntaxWrapper), typeof(TupleExpressionSyntaxWrapper), typeof(TupleTypeSyntaxWrapper), typeof(TupleElementSyntaxWrapper),
        typeof(LocalFunctionStatementSyntaxWrapper), typeof(ThrowExpressionSyntaxWrapper), typeof(WithExpressionSyntaxWrapper), typeof(PrimaryConstructorBaseTypeSyntaxWrapper),
        typeof(UnionDeclarationSyntaxWrapper), typeof(UnsafeExpressionSyntaxWrapper), typeof(WithElementSyntaxWrapper),
        typeof(LineDirectivePositionSyntaxWrapper), typeof(LineOrSpanDirectiveTriviaSyntaxWrapper), typeof(LineSpanDirectiveTriviaSyntaxWrapper), typeof(NullableDirectiveTriviaSyntaxWrapper),
    ];

    /// <summary>
    /// Picks a node of type T by its text, with surrounding trivia excluded.
    /// </summary>
    private static T Node<T>(string text) where T : SyntaxNode => SyntaxRoot.Node<T>(node => node.ToString() == text);

    [Fact]
    public void EverySyntaxWrapperMatchesItsNodeTypeOverSyntaxSource()
    {
        var nodes = SyntaxRoot.DescendantNodesAndSelf(descendIntoTrivia: true).ToList();
        var faults = new List<string>();
        foreach (var wrapper in SyntaxWrappers)
        {
            // For example, TupleExpressionSyntaxWrapper without the suffix gives
            // Microsoft.CodeAnalysis.CSharp.Syntax.TupleExpressionSyntax; throwOnError makes a
            // missing type fail at once.
            var roslyn = typeof(CSharpSyntaxNode).Assembly.GetType("Microsoft.CodeAnalysis.CSharp.Syntax." + wrapper.Name[..^"Wrapper".Length], throwOnError: true);
            // The corpus must hold at least one node of the type, so the contract check has
            // something to run on.
            Assert.Contains(nodes, roslyn.IsInstanceOfType);
            faults.AddRange(WrapperContractTests.ContractFaults(wrapper, roslyn, nodes));
        }

        // Faults are gathered across all wrappers, so one failure reports them all.
        Assert.Empty(faults);
    }

    [Fact]
    public void PatternDesignationAndTupleWrappersReadAndRebuild()
    {
        var varPattern = SyntaxRoot.Node<VarPatternSyntax>();
        var pair = Node<TupleExpressionSyntax>("(1, 2)");

        // The same reference shows that the wrapper hands out the node's own child, not a copy.
        Assert.Same(varPattern.Designation, VarPatternSyntaxWrapper.From(varPattern).Designation.WrappedInstance);
        Assert.Equal("v", VarPatternSyntaxWrapper.From(varPattern).Designation.WrappedInstance.ToString());
        Assert.True(UnaryPatternSyntaxWrapper.From(SyntaxRoot.Node<UnaryPatternSyntax>()).OperatorToken.IsKind(SyntaxKind.NotKeyword));
        Assert.Equal("int", TypePatternSyntaxWrapper.From(SyntaxRoot.Node<TypePatternSyntax>()).Type.ToString());
        Assert.Equal("(", ParenthesizedPatternSyntaxWrapper.From(SyntaxRoot.Node<ParenthesizedPatternSyntax>()).OpenParenToken.Text);
        Assert.Equal("[", ListPatternSyntaxWrapper.From(SyntaxRoot.Node<ListPatternSyntax>()).OpenBracketToken.Text);
        Assert.Equal("i > 0", WhenClauseSyntaxWrapper.From(SyntaxRoot.Node<WhenClauseSyntax>()).Condition.ToString());
        Assert.Equal(2, TupleExpressionSyntaxWrapper.From(pair).Arguments.Count);
        // AddArguments returns a wrapper over a new, grown tuple, whose full text must equal
        // Roslyn's own AddArguments result; the source pair keeps its two elements.
        var grown = TupleExpressionSyntaxWrapper.From(pair).AddArguments(SyntaxFactory.Argument(SyntaxFactory.ParseExpression("3")));
        Assert.Equal(3, grown.Arguments.Count);
        Assert.Equal(pair.AddArguments(SyntaxFactory.Argument(SyntaxFactory.ParseExpression("3"))).ToFullString(), grown.ToFullString());
        Assert.Equal("(1, 2)", pair.ToString());
        var tupleType = TupleTypeSyntaxWrapper.From(Node<TupleTypeSyntax>("(int a, string b)"));
        // The first child node of the tuple type is its first element, named a.
        Assert.Equal("a", TupleElementSyntaxWrapper.From(tupleType.ChildNodes().First()).Identifier.Text);
    }

    [Fact]
    public void VarPatternFromTypePatternThrows()
    {
        var typePattern = SyntaxRoot.Node<TypePatternSyntax>();

        var error = Assert.Throws<InvalidCastException>(() => VarPatternSyntaxWrapper.From(typePattern));
        // The message names the node's actual type and the type the wrapper expects, both in full.
        Assert.Equal($"Cannot cast '{typeof(TypePatternSyntax).FullName}' to '{typeof(VarPatternSyntax).FullName}'", error.Message);
    }

    /// <summary>
    /// A list read from a node and handed to another node keeps its own separators and their trivia.
    /// </summary>
    [Fact]
    public void SeparatedListReadFromOneNodeRebuildsAnother()
    {
        var node = SyntaxRoot.Node<ListPatternSyntax>();
        var source = ListPatternSyntaxWrapper.From(node);

        // The patterns list is taken from the corpus node and given to a new, empty list pattern.
        var rebuilt = ListPatternSyntaxWrapper.From(SyntaxFactory.ListPattern()).WithPatterns(source.Patterns);

        // Passing a node's own list back returns the very same node.
        Assert.Same(node, source.WithPatterns(source.Patterns).WrappedInstance);
        // The new list pattern supplies only the brackets; the comma and the space after it come
        // with the list.
        Assert.Equal("[1, ..]", rebuilt.ToFullString());
        Assert.True(rebuilt.IsEquivalentTo(SyntaxFactory.ListPattern().WithPatterns(node.Patterns)));
    }

    [Fact]
    public void NewerDeclarationAndExpressionWrappersRead()
    {
        var union = SyntaxRoot.Node<UnionDeclarationSyntax>();
        var baseType = PrimaryConstructorBaseTypeSyntaxWrapper.From(SyntaxRoot.Node<PrimaryConstructorBaseTypeSyntax>());

        // The same reference shows that the wrapper returns the node's own ParameterList.
        Assert.Same(union.ParameterList, UnionDeclarationSyntaxWrapper.From(union).ParameterList);
        Assert.Equal("(int, string)", UnionDeclarationSyntaxWrapper.From(union).ParameterList.ToString());
        Assert.Equal("R", baseType.Type.ToString());
        Assert.Single(baseType.ArgumentList.Arguments);
        Assert.Equal("Local", LocalFunctionStatementSyntaxWrapper.From(SyntaxRoot.Node<LocalFunctionStatementSyntax>()).Identifier.Text);
        Assert.True(ThrowExpressionSyntaxWrapper.From(SyntaxRoot.Node<ThrowExpressionSyntax>()).ThrowKeyword.IsKind(SyntaxKind.ThrowKeyword));
        Assert.Single(WithExpressionSyntaxWrapper.From(SyntaxRoot.Node<WithExpressionSyntax>()).Initializer.Expressions);
        Assert.Equal("*ptr", UnsafeExpressionSyntaxWrapper.From(SyntaxRoot.Node<UnsafeExpressionSyntax>()).Expression.ToString());
        Assert.Equal("(capacity: 2)", WithElementSyntaxWrapper.From(SyntaxRoot.Node<WithElementSyntax>()).ArgumentList.ToString());
    }

    /// <summary>
    /// Both are TypeDeclarationSyntax: the test is on the exact node type.
    /// </summary>
    [Fact]
    public void UnionFromClassDeclarationThrows()
    {
        var classDeclaration = SyntaxRoot.Node<ClassDeclarationSyntax>();

        // IsInstance and From agree here: IsInstance answers false and From throws.
        Assert.False(UnionDeclarationSyntaxWrapper.IsInstance(classDeclaration));
        Assert.Throws<InvalidCastException>(() => UnionDeclarationSyntaxWrapper.From(classDeclaration));
    }

    [Fact]
    public void LineSpanAndNullableDirectivesRead()
    {
        var span = LineSpanDirectiveTriviaSyntaxWrapper.From(SyntaxRoot.Node<LineSpanDirectiveTriviaSyntax>());

        // Start, End and the offset are tokens, so their Text is compared; the file name is read
        // through ValueText, the string literal's value without quotes.
        Assert.Equal("1", span.Start.Line.Text);
        Assert.Equal("10", span.End.Character.Text);
        Assert.Equal("5", span.CharacterOffset.Text);
        Assert.Equal("a.cs", span.File.ValueText);
        // The wrapper for the shared base type accepts both the span form and the plain line
        // directive.
        Assert.True(LineOrSpanDirectiveTriviaSyntaxWrapper.IsInstance(span.WrappedInstance));
        Assert.True(LineOrSpanDirectiveTriviaSyntaxWrapper.IsInstance(SyntaxRoot.Node<LineDirectiveTriviaSyntax>()));
        Assert.True(NullableDirectiveTriviaSyntaxWrapper.From(SyntaxRoot.Node<NullableDirectiveTriviaSyntax>()).SettingToken.IsKind(SyntaxKind.EnableKeyword));
    }

    [Fact]
    public void LineSpanFromLineDefaultThrows()
    {
        var lineDefault = SyntaxRoot.Node<LineDirectiveTriviaSyntax>();

        // A plain line directive is not the span form, so From throws.
        Assert.Throws<InvalidCastException>(() => LineSpanDirectiveTriviaSyntaxWrapper.From(lineDefault));
    }

    /// <summary>
    /// LineOrSpanDirectiveTriviaSyntaxWrapper names a second type for compilers without the first;
    /// on 5.12 the first exists, so the fallback is shown with an absent first name.
    /// </summary>
    [Fact]
    public void LatestTypeFallsBackToTheSecondName()
    {
        // LatestType returns the type of the first name that resolves: an unknown first name falls
        // through to the second, a known first name wins, and with neither resolving the result is
        // null.
        Assert.Same(typeof(LineDirectiveTriviaSyntax), TypeRegister.LatestType("No.Such.LineOrSpanDirectiveTriviaSyntax", typeof(LineDirectiveTriviaSyntax).FullName));
        Assert.Same(typeof(LineOrSpanDirectiveTriviaSyntax), TypeRegister.LatestType(typeof(LineOrSpanDirectiveTriviaSyntax).FullName, typeof(LineDirectiveTriviaSyntax).FullName));
        Assert.Null(TypeRegister.LatestType("No.Such.Type", null));
    }
}
