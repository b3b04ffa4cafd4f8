using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class PragmaChecksumDirectiveTriviaSyntaxShimExtensions
    {
        /// <summary>
        /// Read by every CreateMethod call, so it has to come first in the file: field initializers
        /// run top to bottom.
        /// </summary>
        private static readonly Type WrappedType = typeof(PragmaChecksumDirectiveTriviaSyntax);

        /// <summary>
        /// The delegate takes the instance as its first parameter, matching the receiver the
        /// extension method is called on.
        /// </summary>
        private static readonly Func<PragmaChecksumDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<PragmaChecksumDirectiveTriviaSyntax, int, bool>>(WrappedType, nameof(ContainsDirective));

        private static readonly Func<PragmaChecksumDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<PragmaChecksumDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo));

        public static bool ContainsDirective(this PragmaChecksumDirectiveTriviaSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this PragmaChecksumDirectiveTriviaSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static bool IsIncrementallyIdenticalTo(this PragmaChecksumDirectiveTriviaSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// A generic static class keeps one property per TNode and TArg combination. For example,
        /// asking for two different node types builds two delegates, each cached independently.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static Func<PragmaChecksumDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor { get; } =
                AccessorFactory.CreateMethod<Func<PragmaChecksumDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, nameof(FirstAncestorOrSelf), typeof(TNode), typeof(TArg));
        }
    }
}
