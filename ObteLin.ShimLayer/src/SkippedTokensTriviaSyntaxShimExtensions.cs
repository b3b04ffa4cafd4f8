/*
 * Exposes three members of SkippedTokensTriviaSyntax as extension methods, each of which calls a
 * delegate that AccessorFactory produces from the wrapped type and a member name. The two
 * non-generic delegates live in static readonly fields that are filled when the class is
 * initialized. The generic FirstAncestorOrSelf takes its delegate from a nested generic holder,
 * which keeps one delegate for each pair of type arguments. Every wrapper passes its arguments on
 * unchanged and in the same order.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class SkippedTokensTriviaSyntaxShimExtensions
    {
        /// <summary>
        /// This field must stay above the accessor fields because static field initializers run in
        /// textual order. If it were placed after them, it would still be null when they pass it to
        /// AccessorFactory.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.SkippedTokensTriviaSyntax);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SkippedTokensTriviaSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SkippedTokensTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SkippedTokensTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SkippedTokensTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.SkippedTokensTriviaSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.SkippedTokensTriviaSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.SkippedTokensTriviaSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// Each closed pair of type arguments has its own static storage in this generic class.
        /// FirstAncestorOrSelf&lt;IdentifierNameSyntax, int&gt; and
        /// FirstAncestorOrSelf&lt;IdentifierNameSyntax, string&gt; therefore each get their own
        /// delegate, which is created once and reused on later calls.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SkippedTokensTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SkippedTokensTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
