/*
 * Exposes three members of RefValueExpressionSyntax (ContainsDirective, FirstAncestorOrSelf and
 * IsIncrementallyIdenticalTo) as extension methods that call delegates which AccessorFactory
 * builds from the member names. The two non-generic delegates are built once, when the class's
 * static fields are first initialized. The generic one is built separately for each pair of type
 * arguments.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class RefValueExpressionSyntaxShimExtensions
    {
        /// <summary>
        /// Static initializers run in textual order, so this field must stay above the accessors
        /// that read it.
        /// </summary>
        private static readonly Type WrappedType = typeof(RefValueExpressionSyntax);
        private static readonly Func<RefValueExpressionSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<RefValueExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<RefValueExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<RefValueExpressionSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// A nested generic static class gets its own static field for each closed TNode/TArg pair,
        /// so each pair's delegate is built on first use and then reused.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public static readonly Func<RefValueExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<RefValueExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                WrappedType,
                "FirstAncestorOrSelf",
                new Type[] { typeof(TNode), typeof(TArg) });
        }

        public static bool ContainsDirective(this RefValueExpressionSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        /// <summary>
        /// Forwards every argument unchanged to the delegate cached for this TNode/TArg pair.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this RefValueExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this RefValueExpressionSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }
    }
}
