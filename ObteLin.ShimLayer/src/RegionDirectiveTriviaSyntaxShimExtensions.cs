/*
 * Supplies extension methods on RegionDirectiveTriviaSyntax that delegate to members looked up by
 * name through AccessorFactory. Two delegates are cached in static fields of this class. A third,
 * generic one is cached per TNode/TArg pair in a nested class, and the public methods only invoke
 * them.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;
using Roslyn = Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public static class RegionDirectiveTriviaSyntaxShimExtensions
    {
        /// <summary>
        /// Shared by all three accessors and by the nested store. Because initializers run top to
        /// bottom, it must stay above the fields that read it.
        /// </summary>
        private static readonly Type WrappedType = typeof(RegionDirectiveTriviaSyntax);
        private static readonly Func<RegionDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<RegionDirectiveTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<RegionDirectiveTriviaSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<RegionDirectiveTriviaSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// Each distinct TNode/TArg pair produces a separate closed type with its own readonly
        /// field, so the factory is called once per pair. It needs no dictionary or lock, since the
        /// runtime runs each type initializer once.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public static readonly Func<RegionDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<RegionDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        public static bool ContainsDirective(this RegionDirectiveTriviaSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this RegionDirectiveTriviaSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static bool IsIncrementallyIdenticalTo(this RegionDirectiveTriviaSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
