/*
 * Routes three extension methods on InterpolatedStringExpressionSyntax to delegates that
 * AccessorFactory.CreateMethod returns for the named methods, passing the receiver first and the
 * remaining arguments in order. Both fixed-signature delegates are stored in static fields of the
 * outer class. FirstAncestorOrSelf draws its delegate from a nested generic holder keyed by its
 * type arguments.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Shim extensions for <see cref="InterpolatedStringExpressionSyntax"/>.
    /// </summary>
    public static class InterpolatedStringExpressionSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(InterpolatedStringExpressionSyntax);
        /// <summary>
        /// Created during the class's static initialization; if CreateMethod throws here, calls
        /// into this class then fail with a TypeInitializationException.
        /// </summary>
        private static readonly Func<InterpolatedStringExpressionSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<InterpolatedStringExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<InterpolatedStringExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<InterpolatedStringExpressionSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        public static bool ContainsDirective(this InterpolatedStringExpressionSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this InterpolatedStringExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            // The receiver goes to the delegate as it is, with no null check in this method.
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this InterpolatedStringExpressionSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            /// <summary>
            /// typeof(TNode) and typeof(TArg) are handed to the factory alongside the name, so a
            /// separate delegate is created for each closed pair.
            /// </summary>
            public static readonly Func<InterpolatedStringExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<InterpolatedStringExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
