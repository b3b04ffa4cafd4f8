/*
 * Adds ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo as extension methods
 * on LoadDirectiveTriviaSyntax. Each one forwards its arguments to a delegate that
 * AccessorFactory.CreateMethod builds from the wrapped type and the method's name. The two
 * non-generic delegates are built once, when this class is first initialized. The generic delegate
 * is built once for each TNode and TArg pair, in a nested holder class.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class LoadDirectiveTriviaSyntaxShimExtensions
    {
        /// <summary>
        /// This field must stay above the accessor fields. Static initializers run in textual
        /// order, so if it were moved below them it would still be null when CreateMethod reads it.
        /// </summary>
        private static readonly Type WrappedType = typeof(LoadDirectiveTriviaSyntax);

        private static readonly Func<LoadDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<LoadDirectiveTriviaSyntax, int, bool>>(WrappedType, nameof(ContainsDirective));

        private static readonly Func<LoadDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<LoadDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo));

        public static bool ContainsDirective(this LoadDirectiveTriviaSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this LoadDirectiveTriviaSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static bool IsIncrementallyIdenticalTo(this LoadDirectiveTriviaSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// Each closed form of this generic class gets its own static property. Calls with
        /// different TNode or TArg arguments therefore create and keep separate delegates, and
        /// repeated calls with the same pair reuse one.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static Func<LoadDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor { get; } =
                AccessorFactory.CreateMethod<Func<LoadDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, nameof(FirstAncestorOrSelf), typeof(TNode), typeof(TArg));
        }
    }
}
