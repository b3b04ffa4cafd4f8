/*
 * Checks the parsing shims against Roslyn: parse-option getters, the syntax-tree factory and
 * WithDiagnosticOptions shims, the token parser's SkipForwardTo, and the language-version and
 * syntax-fact helpers. The reflection-driven tests pair each shim with the Roslyn member of the
 * same name and parameter types. New shims are therefore compared automatically as long as they
 * keep Roslyn's naming.
 */
using System.Collections.Immutable;
using System.Reflection;
using System.Text;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer;

namespace ObteLin.Tests;

public class ParsingTests
{
    [Fact]
    public void ParseOptionShimsReadTheSpecifiedValues()
    {
        // The third argument is the path, which the resulting tree must report as FilePath.
        var tree = CSharpSyntaxTreeShimExtensions.ParseText("class C{}", CSharpParseOptions.Default, "a.cs", Encoding.UTF8, null, false, default);
        // Interactive: Kind reads Script while SpecifiedKind keeps Interactive.
        var latest = new CSharpParseOptions(LanguageVersion.Latest, kind: SourceCodeKind.Interactive);
        // 12345 is no defined LanguageVersion, so these options carry exactly one error, expected
        // to be CS8192.
        var invalid = new CSharpParseOptions((LanguageVersion)12345);

        Assert.Equal("a.cs", tree.FilePath);
        Assert.Equal(LanguageVersion.Latest, CSharpParseOptionsShimExtensions.get_SpecifiedLanguageVersion(latest));
        // SpecifiedLanguageVersion keeps Latest, while LanguageVersion reports the effective
        // CSharp15.
        Assert.Equal(LanguageVersion.CSharp15, latest.LanguageVersion);
        Assert.Equal("CS8192", Assert.Single(CSharpParseOptionsShimExtensions.get_Errors(invalid)).Id);
        foreach (var getter in typeof(CSharpParseOptionsShimExtensions).GetMethods(BindingFlags.Public | BindingFlags.Static))
        {
            // Substring(4) strips the get_ prefix to find the matching Roslyn property, e.g.
            // get_Errors becomes Errors.
            var property = typeof(CSharpParseOptions).GetProperty(getter.Name.Substring(4));
            // Each getter is checked on both the valid and the invalid options, compared through
            // Show.
            Assert.All(new[] { latest, invalid }, options => Assert.Equal(Show(property.GetValue(options)), Show(getter.Invoke(null, [options]))));
        }
    }

    /// <summary>
    /// ImmutableArray equality compares the underlying array reference, so diagnostic arrays are
    /// compared as joined text instead.
    /// </summary>
    private static string Show(object value) => value is ImmutableArray<Diagnostic> diagnostics ? string.Join(", ", diagnostics) : value.ToString();

    /// <summary>
    /// Each ParseText, Create and WithDiagnosticOptions shim against CSharpSyntaxTree's or
    /// SyntaxTree's own.
    /// </summary>
    [Fact]
    public void EveryTreeShimEqualsRoslyns()
    {
        var root = (CSharpSyntaxNode)SyntaxFactory.ParseCompilationUnit("class C { }");
        var diagnosticOptions = ImmutableDictionary<string, ReportDiagnostic>.Empty.Add("CS0168", ReportDiagnostic.Suppress);
        // Supplies one argument per parameter type. Strings and SourceText get the same small
        // class, and bool? gets true. Any SyntaxTree type gets a fresh tree parsed with path t.cs.
        // Anything else is default-constructed, such as a default CancellationToken.
        object Argument(Type type) =>
            type == typeof(string) ? "class C { }" : type == typeof(SourceText) ? SourceText.From("class C { }") : type == typeof(CSharpSyntaxNode) ? root
            : type == typeof(CSharpParseOptions) ? TestCompilation.Preview : type == typeof(Encoding) ? Encoding.UTF8
            : type == typeof(ImmutableDictionary<string, ReportDiagnostic>) ? diagnosticOptions : type == typeof(bool?) ? true
            : typeof(SyntaxTree).IsAssignableFrom(type) ? CSharpSyntaxTree.ParseText("class C { }", path: "t.cs") : Activator.CreateInstance(type);
        foreach (var shim in new[] { typeof(CSharpSyntaxTreeShimExtensions), typeof(SyntaxTreeShimExtensions) }
            .SelectMany(type => type.GetMethods(BindingFlags.Public | BindingFlags.Static)).Where(method => method.ReturnType == typeof(SyntaxTree)))
        {
            var types = shim.GetParameters().Select(parameter => parameter.ParameterType).ToArray();
            var arguments = types.Select(Argument).ToArray();
            // Looks for a static CSharpSyntaxTree method with the same name and exact parameter
            // types.
            var real = typeof(CSharpSyntaxTree).GetMethod(shim.Name, BindingFlags.Public | BindingFlags.Static, types);
            // Without one, the shim mirrors an instance method. Its first parameter is the
            // receiver, so WithDiagnosticOptions(tree, options) is compared with
            // tree.WithDiagnosticOptions(options).
            var expected = (SyntaxTree)(real is null
                ? types[0].GetMethod(shim.Name, BindingFlags.Public | BindingFlags.Instance, types[1..]).Invoke(arguments[0], arguments[1..])
                : real.Invoke(null, arguments));
            var actual = (SyntaxTree)shim.Invoke(null, arguments);

            // Trees are compared by text, path, options and encoding, since tree instances differ.
            Assert.Equal((expected.ToString(), expected.FilePath, expected.Options, expected.Encoding), (actual.ToString(), actual.FilePath, actual.Options, actual.Encoding));
            // Diagnostic options are read through both getter shims, so both must agree with
            // Roslyn's own property.
            Assert.Equal(expected.DiagnosticOptions, CSharpSyntaxTreeShimExtensions.get_DiagnosticOptions((CSharpSyntaxTree)actual));
            Assert.Equal(expected.DiagnosticOptions, SyntaxTreeShimExtensions.get_DiagnosticOptions(actual));
        }
    }

    [Fact]
    public void TokenParserWrapperSkipsForward()
    {
        using var parser = SyntaxFactory.CreateTokenParser(SourceText.From("class C {}"), CSharpParseOptions.Default);

        // Offset 6 is just past "class ", so the next token parsed is C.
        SyntaxTokenParserWrapper.From(parser).SkipForwardTo(6);

        Assert.Equal("C", parser.ParseNextToken().Token.Text);
        Assert.Throws<InvalidCastException>(() => SyntaxTokenParserWrapper.From(new object()));
    }

    [Fact]
    public void LanguageVersionAndSyntaxFacts()
    {
        // The tuple (ni, this.Q) gives one bare identifier and one member access for the
        // inferred-name check.
        var tuple = TestCompilation.Parse(Corpora.SyntaxSource).GetRoot().Node<TupleExpressionSyntax>(t => t.ToString() == "(ni, this.Q)");

        Assert.True(LanguageVersionFactsEx.TryParse("15", out var version));
        Assert.Equal(LanguageVersion.CSharp15, version);
        Assert.False(LanguageVersionFactsEx.TryParse("banana", out _));
        Assert.Equal("14.0", LanguageVersionFactsEx.ToDisplayString(LanguageVersion.CSharp14));
        // Latest and, on the next line, Default both resolve to CSharp15.
        Assert.Equal(LanguageVersion.CSharp15, LanguageVersionFactsEx.MapSpecifiedToEffectiveVersion(LanguageVersion.Latest));
        Assert.Equal(LanguageVersion.CSharp15, LanguageVersionFactsEx.MapSpecifiedToEffectiveVersion(LanguageVersion.Default));
        Assert.True(SyntaxFactsEx.IsReservedTupleElementName("Item1"));
        Assert.True(SyntaxFactsEx.IsCheckedOperator("op_CheckedAddition"));
        Assert.False(SyntaxFactsEx.IsCheckedOperator("op_Addition"));
        Assert.True(SyntaxFactsEx.IsOverloadableCompoundAssignmentOperator(SyntaxKind.PlusEqualsToken));
        // Inferred names come from the identifier itself (ni) and from the accessed member's name
        // (Q).
        Assert.Equal(["ni", "Q"], tuple.Arguments.Select(argument => SyntaxFactsEx.TryGetInferredMemberName(argument.Expression)));
    }
}
