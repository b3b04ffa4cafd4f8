/*
 * Gives GroupClauseSyntax three extension methods that forward each call, with its arguments
 * unchanged, to a delegate obtained from AccessorFactory.CreateMethod by method name. The two
 * non-generic delegates are built once in the static initializer. The generic one is built for
 * each TNode/TArg pair inside a nested static class.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Shim extensions for <see cref="GroupClauseSyntax"/>.
    /// </summary>
    public static class GroupClauseSyntaxShimExtensions
    {
        /// <summary>
        /// Declared before the accessor fields because static initializers run in textual order; if
        /// it were moved below them, it would still be null when they read it.
        /// </summary>
        private static readonly Type WrappedType = typeof(GroupClauseSyntax);
        private static readonly Func<GroupClauseSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<GroupClauseSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<GroupClauseSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<GroupClauseSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        public static bool ContainsDirective(this GroupClauseSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this GroupClauseSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this GroupClauseSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        /// <summary>
        /// Each distinct TNode/TArg pair gets its own closed type, and so its own field, which is
        /// created on the first use of that pair and reused afterward.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<GroupClauseSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<GroupClauseSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
