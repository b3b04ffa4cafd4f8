/*
 * Compares the SyntaxFactoryEx shim factories with Roslyn's SyntaxFactory. A few spot checks use
 * hand-built arguments. A reflection sweep then takes each public static shim and finds
 * SyntaxFactory's overload with the same name and the unwrapped parameter types. It builds paired
 * arguments for both, retries rejected tokens, and compares the text of the two results. Argument
 * builds each pair from the parameter's type and name, drawing nodes from the parsed corpus in
 * Nodes, while RealType maps wrapper types to the Roslyn types they wrap.
 */
using System.Reflection;
using System.Text;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer;
using ObteLin.ShimLayer.Common;

namespace ObteLin.Tests;

public class SyntaxFactoryExTests
{
    /// <summary>
    /// Parsed once for the class, with the root included and nodes in document order, so
    /// FirstOrDefault picks the earliest node of a type.
    /// </summary>
    private static readonly SyntaxNode[] Nodes = TestCompilation.Parse(Corpora.SyntaxSource).GetRoot().DescendantNodesAndSelf().ToArray();

    [Fact]
    public void FactoriesBuildWhatRoslynBuilds()
    {
        var type = SyntaxFactory.ParseTypeName("B");
        var arguments = SyntaxFactory.ParseArgumentList("(1)");
        // Single fails the test unless the corpus holds exactly one positional pattern clause.
        var clause = Nodes.OfType<PositionalPatternClauseSyntax>().Single();
        var keyword = SyntaxFactory.Token(SyntaxKind.RecordKeyword);

        // WrappedInstance exposes the Roslyn node inside the shim's result, which is then compared
        // structurally with Roslyn's own factory output.
        Assert.True(SyntaxFactoryEx.PrimaryConstructorBaseType(type, arguments).WrappedInstance.IsEquivalentTo(SyntaxFactory.PrimaryConstructorBaseType(type, arguments)));
        Assert.True(SyntaxFactoryEx.RecordDeclaration(keyword, "R").WrappedInstance.IsEquivalentTo(SyntaxFactory.RecordDeclaration(keyword, "R")));
        Assert.True(SyntaxFactoryEx.PositionalPatternClause(PositionalPatternClauseSyntaxWrapper.From(clause).Subpatterns).WrappedInstance.IsEquivalentTo(SyntaxFactory.PositionalPatternClause(clause.Subpatterns)));
        // The overload with an offset, parse options and a consume-full-text flag must still parse
        // int? as a nullable type.
        Assert.IsType<NullableTypeSyntax>(SyntaxFactoryEx.ParseTypeName("int?", 0, TestCompilation.Preview, true));
    }

    /// <summary>
    /// Every SyntaxFactoryEx method against SyntaxFactory's method of that name and shape. Tokens
    /// start as the kind their parameter names (openParenToken: OpenParenToken); a kind Roslyn
    /// rejects is replaced by the next candidate until Roslyn accepts the arguments.
    /// </summary>
    [Fact]
    public void EveryFactoryEqualsRoslynsFactory()
    {
        // Failures are collected rather than asserted, so one run lists every mismatching factory.
        var failures = new List<string>();
        var compared = 0;
        foreach (var shim in typeof(SyntaxFactoryEx).GetMethods(BindingFlags.Public | BindingFlags.Static))
        {
            var parameters = shim.GetParameters();
            // Wrapper and wrapper-list parameter types are mapped to Roslyn types so that
            // GetMethod finds the overload of the same shape; a shim with no such overload is
            // recorded as a failure.
            var real = typeof(SyntaxFactory).GetMethod(shim.Name, parameters.Select(parameter => RealType(parameter.ParameterType)).ToArray());
            if (real is null)
            {
                failures.Add("no SyntaxFactory." + shim);
                continue;
            }

            // Each Pair holds the shim's argument and its Roslyn equivalent; arguments is the
            // Roslyn side and is patched in place when a token is rejected.
            var pairs = parameters.Select(Argument).ToArray();
            var arguments = pairs.Select(pair => pair.Real).ToArray();
            var tried = new Dictionary<string, int>();
            string expected;
            // Retries the Roslyn call until it accepts the tokens. The filter requires the whole
            // exception message to equal the name of a SyntaxToken parameter, so other failures
            // are not caught. Once a parameter has used all ten candidates, the exception escapes
            // and fails the test.
            while (true)
            {
                try
                {
                    expected = Text(real.Invoke(null, arguments));
                    break;
                }
                catch (TargetInvocationException e) when (e.InnerException is ArgumentException { Message: var name }
                    && Array.FindIndex(parameters, p => p.Name == name && p.ParameterType == typeof(SyntaxToken)) is var index and >= 0
                    && tried.GetValueOrDefault(name) is var next && next < TokenCandidates.Length)
                {
                    // Roslyn names the rejected token parameter in the message.
                    tried[name] = next + 1;
                    // next counts the candidates this parameter has already had, so its first
                    // rejection tries IdentifierToken, its second RecordKeyword, and so on.
                    var kind = TokenCandidates[next];
                    // The replacement goes into both the Roslyn arguments and the pair's shim
                    // side, so both factories still receive the same token; an identifier is built
                    // with Identifier rather than Token.
                    arguments[index] = pairs[index].Shim = kind == SyntaxKind.IdentifierToken ? SyntaxFactory.Identifier("Id") : SyntaxFactory.Token(kind);
                }
            }

            // The shim runs only after Roslyn has accepted the arguments, using the shim sides of
            // the same pairs.
            var actual = Text(shim.Invoke(null, pairs.Select(pair => pair.Shim).ToArray()));
            compared++;
            if (expected != actual)
            {
                failures.Add($"{shim}: {expected} != {actual}");
            }
        }

        // Guards against a vacuous pass: more than 60 shims must have reached the comparison.
        Assert.True(compared > 60, compared.ToString());
        Assert.True(failures.Count == 0, string.Join("\n", failures));
    }

    /// <summary>
    /// Token kinds tried, in order, for a token parameter whose name gives no kind Roslyn accepts.
    /// </summary>
    private static readonly SyntaxKind[] TokenCandidates =
    [
        SyntaxKind.IdentifierToken, SyntaxKind.RecordKeyword, SyntaxKind.ClassKeyword, SyntaxKind.StructKeyword, SyntaxKind.DotDotToken,
        SyntaxKind.EqualsGreaterThanToken, SyntaxKind.LessThanToken, SyntaxKind.RefKeyword, SyntaxKind.ReadOnlyKeyword, SyntaxKind.None,
    ];

    /// <summary>
    /// Trees compare by path and full text, and nodes after NormalizeWhitespace, so layout
    /// differences between the two factories do not count; anything else compares by ToString, with
    /// null giving null.
    /// </summary>
    private static string Text(object value) => Unwrapped(value) switch
    {
        SyntaxTree tree => $"{tree.FilePath}: {tree.GetRoot().ToFullString()}",
        SyntaxNode node => node.NormalizeWhitespace().ToFullString(),
        var other => other?.ToString(),
    };

    private static object Unwrapped(object value) => value is IWrapper wrapper ? wrapper.WrappedInstance : value;

    /// <summary>
    /// A wrapper type names its Roslyn type in a non-public static WrappedType field.
    /// SeparatedSyntaxListWrapper of W maps to SeparatedSyntaxList of W's mapped type, recursively,
    /// and any other type maps to itself.
    /// </summary>
    private static Type RealType(Type type) =>
        typeof(IWrapper).IsAssignableFrom(type) ? (Type)type.GetField("WrappedType", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)
        : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(SeparatedSyntaxListWrapper<>) ? typeof(SeparatedSyntaxList<>).MakeGenericType(RealType(type.GetGenericArguments()[0]))
        : type;

    /// <summary>
    /// Shim is a mutable field so that a rejected token can be swapped on the shim side after the
    /// pair is built.
    /// </summary>
    private sealed class Pair(object shim, object real)
    {
        public object Shim = shim;
        public object Real = real;
    }

    /// <summary>
    /// The value for the shim, and the same value in Roslyn's types.
    /// </summary>
    private static Pair Argument(ParameterInfo parameter)
    {
        var type = parameter.ParameterType;
        // The parameter name in Pascal case: for example openParenToken becomes OpenParenToken,
        // which Enum.TryParse reads as a SyntaxKind.
        var pascal = char.ToUpperInvariant(parameter.Name[0]) + parameter.Name.Substring(1);
        if (type == typeof(SyntaxToken))
        {
            // A name that is not a SyntaxKind gets an identifier token; the same token goes to
            // both sides.
            var token = Enum.TryParse<SyntaxKind>(pascal, out var kind) ? SyntaxFactory.Token(kind) : SyntaxFactory.Identifier("Id");
            return new(token, token);
        }

        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(SeparatedSyntaxListWrapper<>))
        {
            // A list read from a parsed node, through the wrapper property that hands it out.
            var holder = typeof(SyntaxFactoryEx).Assembly.GetExportedTypes().SelectMany(wrapper => wrapper.GetProperties()).FirstOrDefault(property => property.PropertyType == type);
            var node = holder is null ? null : Nodes.FirstOrDefault(n => (bool)holder.DeclaringType.GetMethod("IsInstance").Invoke(null, [n]));
            // Without such a property or node, each side gets a new instance of its list type.
            // Otherwise the shim side reads the property through From on the node, and the Roslyn
            // side reads the same-named property on the node itself.
            return node is null
                ? new(Activator.CreateInstance(type), Activator.CreateInstance(RealType(type)))
                : new(holder.GetValue(holder.DeclaringType.GetMethod("From").Invoke(null, [node])), node.GetType().GetProperty(holder.Name).GetValue(node));
        }

        var real = RealType(type);
        // The earliest corpus node of the parameter's Roslyn type, or null when the corpus has
        // none.
        var donor = Nodes.FirstOrDefault(real.IsInstanceOfType);
        // A SyntaxKind parameter takes the method's own name, so it parses only for a factory
        // named after a kind. For strings, path gets a.cs, text gets int?, and any other name gets
        // Id. Unlisted value types get their default and reference types null.
        var value = type switch
        {
            _ when typeof(IWrapper).IsAssignableFrom(type) => type.GetMethod("From").Invoke(null, [donor]),
            _ when typeof(SyntaxNode).IsAssignableFrom(type) => donor,
            _ when type == typeof(SyntaxTokenList) => SyntaxFactory.TokenList(SyntaxFactory.Token(SyntaxKind.StaticKeyword)),
            _ when type == typeof(SyntaxList<AttributeListSyntax>) => SyntaxFactory.List(Nodes.OfType<AttributeListSyntax>()),
            _ when type == typeof(SyntaxList<MemberDeclarationSyntax>) => SyntaxFactory.List(Nodes.OfType<MethodDeclarationSyntax>().Take(1).Cast<MemberDeclarationSyntax>()),
            _ when type == typeof(SyntaxKind) => Enum.Parse<SyntaxKind>(parameter.Member.Name),
            _ when type == typeof(string) => parameter.Name == "path" ? "a.cs" : parameter.Name == "text" ? "int?" : "Id",
            _ when type == typeof(SourceText) => SourceText.From("class C { }"),
            _ when type == typeof(ParseOptions) => TestCompilation.Preview,
            _ when type == typeof(Encoding) => Encoding.UTF8,
            _ when type == typeof(bool) => true,
            _ => type.IsValueType ? Activator.CreateInstance(type) : null,
        };
        // The Roslyn side is the unwrapped value, so both factories see the same node.
        return new(value, Unwrapped(value));
    }
}
