/*
 * Connects SelectClauseSyntax to three methods reached through delegates from
 * AccessorFactory.CreateMethod, exposed as extension methods so that calls read like instance
 * calls on the node. Each wrapper passes its receiver and arguments straight to the matching
 * delegate and returns what that delegate returns.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Shim extensions for <see cref="SelectClauseSyntax"/>.
    /// </summary>
    public static class SelectClauseSyntaxShimExtensions
    {
        /// <summary>
        /// Static initializers run from top to bottom, so this field must stay above the fields
        /// that pass it to CreateMethod.
        /// </summary>
        private static readonly Type WrappedType = typeof(SelectClauseSyntax);
        private static readonly Func<SelectClauseSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<SelectClauseSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<SelectClauseSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<SelectClauseSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        public static bool ContainsDirective(this SelectClauseSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this SelectClauseSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            // Naming the closed holder type here triggers its initialization for this pair on the
            // first call, and later calls reuse the stored delegate.
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this SelectClauseSyntax wrappedInstance, SyntaxNode other)
        {
            // Nothing is built per call; the delegate field was set when the class was
            // initialized.
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<SelectClauseSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<SelectClauseSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
