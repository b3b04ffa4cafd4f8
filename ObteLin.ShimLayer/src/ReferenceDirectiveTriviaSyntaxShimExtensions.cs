/*
 * Adds ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo as extension methods
 * on ReferenceDirectiveTriviaSyntax. Each call is routed to a delegate obtained from
 * AccessorFactory.CreateMethod using the wrapped type and the method name. Non-generic delegates
 * are built at class initialization. The generic one is built per TNode and TArg pair in a nested
 * static holder, and results are returned unchanged.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class ReferenceDirectiveTriviaSyntaxShimExtensions
    {
        /// <summary>
        /// Declared ahead of the accessor fields because static initializers run in order; moved
        /// lower, it would be null when the factory runs.
        /// </summary>
        private static readonly Type WrappedType = typeof(ReferenceDirectiveTriviaSyntax);

        private static readonly Func<ReferenceDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<ReferenceDirectiveTriviaSyntax, int, bool>>(WrappedType, nameof(ContainsDirective));

        private static readonly Func<ReferenceDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<ReferenceDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo));

        public static bool ContainsDirective(this ReferenceDirectiveTriviaSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this ReferenceDirectiveTriviaSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static bool IsIncrementallyIdenticalTo(this ReferenceDirectiveTriviaSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// Static state here is separate for each closed generic type. A call with one node type
        /// and one argument type creates its own delegate, while later calls with the same pair
        /// reuse it.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static Func<ReferenceDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor { get; } =
                AccessorFactory.CreateMethod<Func<ReferenceDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, nameof(FirstAncestorOrSelf), typeof(TNode), typeof(TArg));
        }
    }
}
