/*
 * Checks the visitor shim extensions for CSharpSyntaxVisitor, CSharpSyntaxWalker and
 * CSharpSyntaxRewriter. Calling a shim with a wrapper must dispatch to the receiver's Visit method
 * for the wrapped node and so reach overrides the caller wrote. The spot test counts overridden
 * visits and checks a rewriter's replacement. The bulk test runs each shim and the matching real
 * method on fresh recording receivers and compares the return value and the log.
 */
using System.Reflection;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer;

namespace ObteLin.Tests;

public class SyntaxVisitorTests
{
    private static readonly SyntaxNode SyntaxRoot = TestCompilation.Parse(Corpora.SyntaxSource).GetRoot();

    /// <summary>
    /// Counts calls to two overrides; VisitRecordDeclaration does not call base, so it counts the
    /// record without walking into it.
    /// </summary>
    private sealed class CountingWalker : CSharpSyntaxWalker
    {
        public int VarPatterns;
        public int Records;

        public override void VisitVarPattern(VarPatternSyntax node)
        {
            VarPatterns++;
            base.VisitVarPattern(node);
        }

        public override void VisitRecordDeclaration(RecordDeclarationSyntax node) => Records++;
    }

    private sealed class TupleRewriter : CSharpSyntaxRewriter
    {
        /// <summary>
        /// Replaces any tuple with a freshly parsed (0, 0).
        /// </summary>
        public override SyntaxNode VisitTupleExpression(TupleExpressionSyntax node) => SyntaxFactory.ParseExpression("(0, 0)");
    }

    [Fact]
    public void ShimsReachTheCallersOverrides()
    {
        var walker = new CountingWalker();
        var tuple = SyntaxRoot.Node<TupleExpressionSyntax>();

        // A count of one for each shows that the shim reached the override rather than the base
        // walker's method.
        CSharpSyntaxWalkerShimExtensions.VisitVarPattern(walker, VarPatternSyntaxWrapper.From(SyntaxRoot.Node<VarPatternSyntax>()));
        CSharpSyntaxWalkerShimExtensions.VisitRecordDeclaration(walker, RecordDeclarationSyntaxWrapper.From(SyntaxRoot.Node<RecordDeclarationSyntax>()));

        Assert.Equal(1, walker.VarPatterns);
        Assert.Equal(1, walker.Records);
        Assert.Equal("(0, 0)", new TupleRewriter().VisitTupleExpression(TupleExpressionSyntaxWrapper.From(tuple)).ToString());
        // The original tuple keeps its text, because rewriting builds a new node.
        Assert.Equal("(1, 2)", tuple.ToString());
    }

    private sealed class RecordingVisitor(List<string> log) : CSharpSyntaxVisitor
    {
        /// <summary>
        /// CSharpSyntaxVisitor's Visit methods fall back to DefaultVisit, so a single log entry
        /// shows which node was visited.
        /// </summary>
        public override void DefaultVisit(SyntaxNode node) => log.Add($"{node.Kind()} {node.Span}");
    }

    private sealed class RecordingWalker(List<string> log) : CSharpSyntaxWalker
    {
        /// <summary>
        /// Logs every node the walk reaches, by kind and span, before descending into it.
        /// </summary>
        public override void Visit(SyntaxNode node)
        {
            log.Add($"{node.Kind()} {node.Span}");
            base.Visit(node);
        }
    }

    private sealed class RenamingRewriter : CSharpSyntaxRewriter
    {
        /// <summary>
        /// Renames every identifier name to Z, so the rewriter's result shows which nodes it
        /// rewrote.
        /// </summary>
        public override SyntaxNode VisitIdentifierName(IdentifierNameSyntax node) => node.WithIdentifier(SyntaxFactory.Identifier("Z"));
    }

    /// <summary>
    /// Each Visit shim against the receiver's own Visit method, for every SyntaxSource node its wrapper takes:
    /// the visitor logs the same nodes, the walker the same walk, the rewriter the same result.
    /// </summary>
    [Fact]
    public void EveryVisitShimDoesWhatTheRealVisitDoes()
    {
        var failures = new List<string>();
        var compared = 0;
        // Descends into trivia so that directive trivia nodes are tried too.
        var nodes = SyntaxRoot.DescendantNodesAndSelf(descendIntoTrivia: true).ToArray();
        foreach (var shim in new[] { typeof(CSharpSyntaxVisitorShimExtensions), typeof(CSharpSyntaxWalkerShimExtensions), typeof(CSharpSyntaxRewriterShimExtensions) }
            .SelectMany(type => type.GetMethods(BindingFlags.Public | BindingFlags.Static)))
        {
            // Each shim takes the receiver first and a wrapper second; the wrapper's IsInstance
            // decides which corpus nodes the shim runs on.
            var wrapper = shim.GetParameters()[1].ParameterType;
            var isInstance = wrapper.GetMethod("IsInstance");
            foreach (var node in nodes.Where(node => (bool)isInstance.Invoke(null, [node])))
            {
                // The real method is looked up on the receiver's declared type by the shim's name
                // and the node's concrete type.
                var real = shim.GetParameters()[0].ParameterType.GetMethod(shim.Name, [node.GetType()]);
                string Run(Func<object, object> visit)
                {
                    var log = new List<string>();
                    // Each run gets a new receiver and log, so the two runs cannot see each
                    // other's entries.
                    var receiver = shim.GetParameters()[0].ParameterType.Name switch
                    {
                        nameof(CSharpSyntaxVisitor) => (object)new RecordingVisitor(log),
                        nameof(CSharpSyntaxWalker) => new RecordingWalker(log),
                        _ => new RenamingRewriter(),
                    };
                    // The visit's return value comes first, empty for void methods since Invoke
                    // returns null, followed by the log.
                    return $"{visit(receiver)} {string.Join(", ", log)}";
                }

                compared++;
                var expected = Run(receiver => real.Invoke(receiver, [node]));
                var actual = Run(receiver => shim.Invoke(null, [receiver, wrapper.GetMethod("From").Invoke(null, [node])]));
                if (expected != actual)
                {
                    failures.Add($"{shim.DeclaringType.Name}.{shim.Name} on {node.Kind()}: {expected} != {actual}");
                }
            }
        }

        // Guards against a vacuous pass: more than 50 shim-and-node pairs must have been compared.
        Assert.True(compared > 50, compared.ToString());
        Assert.True(failures.Count == 0, string.Join("\n", failures));
    }
}
