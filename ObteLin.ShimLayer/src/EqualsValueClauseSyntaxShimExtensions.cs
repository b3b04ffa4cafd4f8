/*
 * Lets callers run ContainsDirective, the two-type-argument FirstAncestorOrSelf and
 * IsIncrementallyIdenticalTo on an EqualsValueClauseSyntax through delegates that
 * AccessorFactory.CreateMethod builds from the type and a method-name string, instead of calling
 * those methods directly. Each public extension method forwards its receiver and arguments
 * unchanged to the matching cached delegate.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class EqualsValueClauseSyntaxShimExtensions
    {
        /// <summary>
        /// Declared above the accessor fields because static initializers run in textual order;
        /// moved below them, it would still be null when CreateMethod reads it.
        /// </summary>
        private static readonly Type WrappedType = typeof(EqualsValueClauseSyntax);
        private static readonly Func<EqualsValueClauseSyntax, Int32, Boolean> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<EqualsValueClauseSyntax, Int32, Boolean>>(WrappedType, "ContainsDirective");
        private static readonly Func<EqualsValueClauseSyntax, SyntaxNode, Boolean> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<EqualsValueClauseSyntax, SyntaxNode, Boolean>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// Each distinct TNode/TArg pair is its own closed type with its own static field, so this
        /// delegate is built once per pair, on first use.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<EqualsValueClauseSyntax, Func<TNode, TArg, Boolean>, TArg, Boolean, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<EqualsValueClauseSyntax, Func<TNode, TArg, Boolean>, TArg, Boolean, TNode>>(EqualsValueClauseSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        public static bool ContainsDirective(this EqualsValueClauseSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this EqualsValueClauseSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static bool IsIncrementallyIdenticalTo(this EqualsValueClauseSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
