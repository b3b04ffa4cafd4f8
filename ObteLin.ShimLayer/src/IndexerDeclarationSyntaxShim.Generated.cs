/*
 * Reaches three IndexerDeclarationSyntax methods through delegates cached in static readonly
 * fields and built by AccessorFactory from the type and the member name. Each wrapper is an
 * extension method that forwards its arguments to its delegate and returns the result unchanged.
 * No property getters are declared here. FirstAncestorOrSelf stores its delegate in a nested
 * generic class, so each TNode/TArg pair builds its own accessor on first use.
 */
namespace ObteLin.ShimLayer
{
    using System;
    using Microsoft.CodeAnalysis;
    using Microsoft.CodeAnalysis.CSharp;
    using Microsoft.CodeAnalysis.CSharp.Syntax;

    using ObteLin.ShimLayer.Common;

    public static class IndexerDeclarationSyntaxShimExtensions
    {
        /// <summary>
        /// Kept above the accessor fields because their initializers read it in textual order.
        /// </summary>
        private static readonly Type WrappedType = typeof(IndexerDeclarationSyntax);

        #region Methods

        /// <summary>
        /// The lookup name comes from nameof on the wrapper below, and the empty type array
        /// requests a member with no generic type arguments.
        /// </summary>
        private static readonly Func<IndexerDeclarationSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<IndexerDeclarationSyntax, int, bool>>(WrappedType, nameof(ContainsDirective), Array.Empty<Type>());

        public static bool ContainsDirective(
            this IndexerDeclarationSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        /// <summary>
        /// Separate static storage per closed TNode/TArg pair means, for example,
        /// FirstAncestorOrSelf&lt;BlockSyntax, int&gt; and FirstAncestorOrSelf&lt;BlockSyntax,
        /// string&gt; each build and keep their own delegate.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<IndexerDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<IndexerDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, nameof(FirstAncestorOrSelf), [typeof(TNode), typeof(TArg)]);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this IndexerDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        /// <summary>
        /// Created during type initialization with the other non-generic accessors; other may be
        /// any SyntaxNode.
        /// </summary>
        private static readonly Func<IndexerDeclarationSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<IndexerDeclarationSyntax, SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo), Array.Empty<Type>());

        public static bool IsIncrementallyIdenticalTo(
            this IndexerDeclarationSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        #endregion

    }
}
