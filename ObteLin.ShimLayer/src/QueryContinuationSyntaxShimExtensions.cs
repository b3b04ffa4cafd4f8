/*
 * Wraps QueryContinuationSyntax in three thin extension methods, each invoking a delegate that
 * AccessorFactory.CreateMethod produced from the type and the method name. The cost of building
 * them is paid once: at static initialization for the two fixed signatures, and on the first use
 * of each TNode/TArg pair for FirstAncestorOrSelf. None of the methods adds logic of its own.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Shim extensions for <see cref="QueryContinuationSyntax"/>.
    /// </summary>
    public static class QueryContinuationSyntaxShimExtensions
    {
        /// <summary>
        /// Shared by all three accessors, including the one in the nested holder, so every delegate
        /// is created against the same type.
        /// </summary>
        private static readonly Type WrappedType = typeof(QueryContinuationSyntax);
        private static readonly Func<QueryContinuationSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<QueryContinuationSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<QueryContinuationSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<QueryContinuationSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        public static bool ContainsDirective(this QueryContinuationSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this QueryContinuationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        /// <summary>
        /// Both the receiver and other are passed through exactly as received, with no check for
        /// null.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this QueryContinuationSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            /// <summary>
            /// The generic arguments are passed to the factory as Type values after the method
            /// name.
            /// </summary>
            public static readonly Func<QueryContinuationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<QueryContinuationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
