/*
 * Lets callers invoke ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo on
 * ExternAliasDirectiveSyntax through delegates rather than direct member calls. AccessorFactory
 * builds each delegate from the wrapped type and a member name. Non-generic delegates are built
 * when the class is initialized, and the generic one is built on the first call for each TNode and
 * TArg pair. Each public method passes its arguments straight through and returns the delegate's
 * result.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class ExternAliasDirectiveSyntaxShimExtensions
    {
        /// <summary>
        /// Must stay above the accessor fields, since static initializers run in declaration order
        /// and those fields read this one.
        /// </summary>
        private static readonly Type WrappedType = typeof(ExternAliasDirectiveSyntax);
        private static readonly Func<ExternAliasDirectiveSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<ExternAliasDirectiveSyntax, int, bool>>(WrappedType, "ContainsDirective");
        public static bool ContainsDirective(this ExternAliasDirectiveSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            /// <summary>
            /// The type arguments are passed to AccessorFactory along with the name, so the stored
            /// delegate fits this pair's closed signature.
            /// </summary>
            public static readonly Func<ExternAliasDirectiveSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<ExternAliasDirectiveSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this ExternAliasDirectiveSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true)
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<ExternAliasDirectiveSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<ExternAliasDirectiveSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        public static bool IsIncrementallyIdenticalTo(this ExternAliasDirectiveSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
