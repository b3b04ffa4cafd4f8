/*
 * Adds three extension methods to ElseClauseSyntax, each of which passes its arguments straight to
 * a delegate that AccessorFactory.CreateMethod builds from the wrapped type and a method name. The
 * two non-generic delegates are static fields, built once when this class initializes. The generic
 * delegate lives in a nested generic class, so it is built separately for each TNode and TArg
 * pair.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class ElseClauseSyntaxShimExtensions
    {
        /// <summary>
        /// This field is declared before the accessor fields because static initializers run in
        /// textual order. If it were declared later, it would still be null when they read it.
        /// </summary>
        private static readonly Type WrappedType = typeof(ElseClauseSyntax);

        private static readonly Func<ElseClauseSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<ElseClauseSyntax, int, bool>>(
            WrappedType,
            "ContainsDirective");

        private static readonly Func<ElseClauseSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<ElseClauseSyntax, SyntaxNode, bool>>(
            WrappedType,
            "IsIncrementallyIdenticalTo");

        public static bool ContainsDirective(
            this ElseClauseSyntax wrappedInstance,
            int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance,
               rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this ElseClauseSyntax wrappedInstance,
            Func<TNode, TArg, bool> predicate,
            TArg argument,
            bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance,
               predicate,
               argument,
               ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(
            this ElseClauseSyntax wrappedInstance,
            SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance,
               other);
        }

        /// <summary>
        /// The runtime gives each closed TNode, TArg combination its own copy of this static field.
        /// The delegate is therefore built on the first call with that pair and reused afterwards.
        /// The type array passes those generic arguments to the factory along with the method name.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<ElseClauseSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<ElseClauseSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                WrappedType,
                "FirstAncestorOrSelf",
                new[] { typeof(TNode), typeof(TArg) });
        }
    }
}
