/*
 * Exposes extension methods on ExpressionSyntax whose calls all forward to delegates that
 * Common.AccessorFactory creates from a member name on ExpressionSyntax. Each wrapper passes the
 * instance as the delegate's first argument, followed by its own parameters unchanged. The
 * non-generic delegates are created once, during static initialization, and shared by all callers.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public static class ExpressionSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(ExpressionSyntax);

        private static readonly Func<ExpressionSyntax, int, bool> ContainsDirectiveAccessor =
            Common.AccessorFactory.CreateMethod<Func<ExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective"); 

        public static bool ContainsDirective(this ExpressionSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        /// <summary>
        /// Every distinct TNode and TArg pair gets its own closed class with its own static field,
        /// so each pair's delegate is created on the first call using that pair and reused
        /// afterwards.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// The type array supplies TNode and TArg as the generic arguments for the named
            /// method.
            /// </summary>
            public static readonly Func<ExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                Common.AccessorFactory.CreateMethod<Func<ExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[] { typeof(TNode), typeof(TArg) }); 
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this ExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode
        { 
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        private static readonly Func<ExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            Common.AccessorFactory.CreateMethod<Func<ExpressionSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo"); 

        public static bool IsIncrementallyIdenticalTo(this ExpressionSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }
    }
}
