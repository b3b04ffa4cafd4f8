/*
 * Wraps three members of EndRegionDirectiveTriviaSyntax as extension methods backed by delegates
 * from AccessorFactory. The non-generic delegates live in static fields of this class, while the
 * generic FirstAncestorOrSelf delegate lives in a nested generic class keyed by its type
 * arguments.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;
using Roslyn = Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public static class EndRegionDirectiveTriviaSyntaxShimExtensions
    {
        /// <summary>
        /// Every accessor built below, including those in the nested store, looks up its member on
        /// this type. It must be initialized first, which its position above the other fields
        /// guarantees.
        /// </summary>
        private static readonly Type WrappedType = typeof(EndRegionDirectiveTriviaSyntax);
        private static readonly Func<EndRegionDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<EndRegionDirectiveTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<EndRegionDirectiveTriviaSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<EndRegionDirectiveTriviaSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public static readonly Func<EndRegionDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<EndRegionDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        public static bool ContainsDirective(this EndRegionDirectiveTriviaSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Forwards predicate, argument and ascendOutOfTrivia in the same order the delegate type
        /// declares. The first call with a new TNode/TArg pair runs the nested store's initializer,
        /// and later calls with that pair reuse its delegate.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this EndRegionDirectiveTriviaSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static bool IsIncrementallyIdenticalTo(this EndRegionDirectiveTriviaSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
