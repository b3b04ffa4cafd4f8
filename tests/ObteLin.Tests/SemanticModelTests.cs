/*
 * Compiles one source that uses records, a primary-constructor base, a local function,
 * deconstruction, both foreach forms and await. It then checks the CSharpExtensionsEx helpers and
 * the shim getters against Roslyn's own semantic-model answers. A second test builds an
 * interceptable location for the call F() and checks its display text and attribute syntax. Nodes
 * are picked by syntax type, with a predicate where the type alone is ambiguous.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer;

namespace ObteLin.Tests;

/// <summary>
/// Semantic-model queries on newer syntax, and interceptable locations.
/// </summary>
public class SemanticModelTests
{
    /// <summary>
    /// Each construct a test looks for appears once in its syntax kind. For example, var (q, w) is
    /// the only assignment, base(p) the only constructor initializer and R(X) the only
    /// primary-constructor base.
    /// </summary>
    private const string Source = """
        using System;
        using System.Collections.Generic;
        using IO = System.IO;
        record R(int X);
        record D(int X) : R(X);
        class B { public B(int v) { } }
        class C : B
        {
            C(int p) : base(p) { }
            async System.Threading.Tasks.Task M(IAsyncEnumerable<int> xs)
            {
                void Local() { }
                var (q, w) = (1, "s");
                foreach (var (k, v) in new[] { (1, 2) }) { }
                await foreach (var x in xs) { }
                await System.Threading.Tasks.Task.Delay(1);
                F();
            }
            static void F() { }
        }
        """;

    /// <summary>
    /// Shorthand for the cancellation argument the helpers take.
    /// </summary>
    private static readonly CancellationToken None = CancellationToken.None;

    [Fact]
    public void QueriesOnNewerSyntax()
    {
        var (compilation, model, root) = TestCompilation.Compile(Source);
        var baseType = root.Node<PrimaryConstructorBaseTypeSyntax>();
        var localFunction = root.Node<LocalFunctionStatementSyntax>();
        // The AwaitKeyword predicate keeps this on await foreach; the deconstructing foreach is a
        // separate syntax kind used below.
        var awaitForEach = root.Node<ForEachStatementSyntax>(n => n.AwaitKeyword != default);
        var deconstruction = root.Node<AssignmentExpressionSyntax>();
        var initializer = root.Node<ConstructorInitializerSyntax>();

        // R(X) in D's base list binds to the constructor of R.
        var constructor = (IMethodSymbol)CSharpExtensionsEx.GetSymbolInfo(model, PrimaryConstructorBaseTypeSyntaxWrapper.From(baseType), None).Symbol;
        Assert.Equal(MethodKind.Constructor, constructor.MethodKind);
        Assert.Equal("R", constructor.ContainingType.Name);
        Assert.Equal(MethodKind.LocalFunction, CSharpExtensionsEx.GetDeclaredSymbol(model, LocalFunctionStatementSyntaxWrapper.From(localFunction), None).MethodKind);
        var forEachInfo = CSharpExtensionsEx.GetForEachStatementInfo(model, CommonForEachStatementSyntaxWrapper.From(awaitForEach));
        Assert.True(ForEachStatementInfoShimExtensions.get_IsAsynchronous(forEachInfo));
        Assert.Equal(forEachInfo.MoveNextAwaitableInfo.GetResultMethod, ForEachStatementInfoShimExtensions.get_MoveNextAwaitableInfo(forEachInfo).GetResultMethod);
        // (q, w) deconstructs into two nested entries, as does (k, v) in the deconstructing
        // foreach.
        Assert.Equal(2, CSharpExtensionsEx.GetDeconstructionInfo(model, deconstruction).Nested.Length);
        var variableForEach = ForEachVariableStatementSyntaxWrapper.From(root.Node<ForEachVariableStatementSyntax>());
        Assert.Equal(2, CSharpExtensionsEx.GetDeconstructionInfo(model, variableForEach).Nested.Length);
        // Flow through base(p) shows p definitely assigned on entry. The result is filtered to p,
        // so other symbols in the set do not affect the assertion.
        var flow = CSharpExtensionsEx.AnalyzeDataFlow(model, initializer);
        Assert.Equal(["p"], DataFlowAnalysisShimExtensions.get_DefinitelyAssignedOnEntry(flow).Select(s => s.Name).Where(n => n == "p"));
        var awaitInfo = model.GetAwaitExpressionInfo(root.Node<AwaitExpressionSyntax>());
        Assert.Equal(awaitInfo.RuntimeAwaitMethod, AwaitExpressionInfoShimExtensions.get_RuntimeAwaitMethod(awaitInfo));

        // The local function sees a single import scope: the two plain usings plus the IO alias.
        var scope = IImportScopeWrapper.From(model.GetImportScopes(localFunction.SpanStart).Single());
        Assert.Equal(["System", "System.Collections.Generic"], scope.Imports.Select(i => i.NamespaceOrType.ToDisplayString()));
        Assert.Equal("IO", scope.Aliases.Single().Name);
        Assert.Empty(scope.XmlNamespaces);
        // From(null) yields a wrapper holding null rather than throwing.
        Assert.Null(IImportScopeWrapper.From(null).WrappedInstance);
        Assert.Throws<InvalidCastException>(() => DeconstructionInfoWrapper.From(new object()));
    }

    [Fact]
    public void InterceptableLocation()
    {
        // The path /src/a.cs reappears in the display location checked below.
        var tree = TestCompilation.Parse(Source, "/src/a.cs");
        var model = TestCompilation.Compile(tree).GetSemanticModel(tree);
        var call = tree.GetRoot().Node<InvocationExpressionSyntax>(n => n.ToString() == "F()");

        var location = CSharpExtensionsEx.GetInterceptableLocation(model, call, None);

        // The test pins format version 1 and a 32-byte data payload without inspecting its
        // contents.
        Assert.Equal(1, location.Version);
        Assert.Equal(32, location.Data.Length);
        var position = call.GetLocation().GetLineSpan().StartLinePosition;
        // Display coordinates are 1-based, so the zero-based line and character are each raised by
        // one.
        Assert.Equal($"/src/a.cs({position.Line + 1},{position.Character + 1})", location.GetDisplayLocation());
        Assert.StartsWith("[global::System.Runtime.CompilerServices.InterceptsLocationAttribute(1, \"", CSharpExtensionsEx.GetInterceptsLocationAttributeSyntax(location));
        // No interceptor is declared for F(), so the lookup yields null.
        Assert.Null(CSharpExtensionsEx.GetInterceptorMethod(model, call, None));
        Assert.Throws<InvalidCastException>(() => InterceptableLocationWrapper.From("x"));
    }
}
