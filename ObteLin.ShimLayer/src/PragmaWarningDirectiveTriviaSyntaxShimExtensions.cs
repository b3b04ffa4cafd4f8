using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class PragmaWarningDirectiveTriviaSyntaxShimExtensions
    {
        /// <summary>
        /// This field must be initialized before the accessors below, which depend on it, because
        /// static fields are set in declaration order.
        /// </summary>
        private static readonly Type WrappedType = typeof(PragmaWarningDirectiveTriviaSyntax);

        private static readonly Func<PragmaWarningDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<PragmaWarningDirectiveTriviaSyntax, int, bool>>(WrappedType, nameof(ContainsDirective));

        private static readonly Func<PragmaWarningDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<PragmaWarningDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo));

        public static bool ContainsDirective(this PragmaWarningDirectiveTriviaSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// The call goes through the nested store, so the delegate for this TNode and TArg is
        /// created on the first call and reused afterwards.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this PragmaWarningDirectiveTriviaSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static bool IsIncrementallyIdenticalTo(this PragmaWarningDirectiveTriviaSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The type arguments are passed alongside the name, which the non-generic accessors
            /// above do not need.
            /// </summary>
            public static Func<PragmaWarningDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor { get; } =
                AccessorFactory.CreateMethod<Func<PragmaWarningDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, nameof(FirstAncestorOrSelf), typeof(TNode), typeof(TArg));
        }
    }
}
