/*
 * Supplies OrderingSyntax with ContainsDirective, FirstAncestorOrSelf and
 * IsIncrementallyIdenticalTo as extension methods whose bodies only invoke delegates made by
 * AccessorFactory.CreateMethod from this type and a method name. Results and exceptions from the
 * delegate reach the caller unchanged.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Shim extensions for <see cref="OrderingSyntax"/>.
    /// </summary>
    public static class OrderingSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(OrderingSyntax);
        private static readonly Func<OrderingSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<OrderingSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<OrderingSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<OrderingSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// rawKind is handed over as an int and is not checked here.
        /// </summary>
        public static bool ContainsDirective(this OrderingSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        /// <summary>
        /// TNode must derive from SyntaxNode, which matches the constraint on the nested holder
        /// whose field is read below.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this OrderingSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this OrderingSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        /// <summary>
        /// Static fields of a generic class exist per closed type, so this holder caches one
        /// delegate per TNode/TArg combination, built the first time that combination is called.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<OrderingSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<OrderingSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
