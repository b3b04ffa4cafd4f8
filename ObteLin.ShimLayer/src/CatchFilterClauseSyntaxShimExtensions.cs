/*
 * Wraps four members of CatchFilterClauseSyntax: ContainsDirective, FirstAncestorOrSelf,
 * IsIncrementallyIdenticalTo and the shared WrappedType. Each extension method invokes a delegate
 * that AccessorFactory created from the wrapped type and a member name. The delegates for the
 * fixed signatures are made once by the static initializer, and the generic method's delegate is
 * made per TNode and TArg pair in a nested class.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class CatchFilterClauseSyntaxShimExtensions
    {
        /// <summary>
        /// Declared first because the accessor initializers below read it and run in text order;
        /// reordering would hand them null.
        /// </summary>
        private static readonly Type WrappedType = typeof(CatchFilterClauseSyntax);
        private static readonly Func<CatchFilterClauseSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<CatchFilterClauseSyntax, int, bool>>(WrappedType, "ContainsDirective");
        public static bool ContainsDirective(this CatchFilterClauseSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            /// <summary>
            /// Being a static field of a generic class, this is built once for each closed TNode
            /// and TArg pair and then reused for that pair.
            /// </summary>
            public static readonly Func<CatchFilterClauseSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<CatchFilterClauseSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        /// <summary>
        /// ascendOutOfTrivia defaults to true at the call site and is passed through as given,
        /// together with the predicate and its argument.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this CatchFilterClauseSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true)
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<CatchFilterClauseSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<CatchFilterClauseSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        public static bool IsIncrementallyIdenticalTo(this CatchFilterClauseSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
