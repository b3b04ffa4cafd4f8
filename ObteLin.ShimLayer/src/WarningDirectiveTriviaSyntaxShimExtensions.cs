/*
 * Presents three members of WarningDirectiveTriviaSyntax as extension methods, implemented by
 * invoking delegates that AccessorFactory builds from the wrapped type and each member's name. The
 * non-generic delegates are built when the class is initialized, and the generic one when a
 * TNode/TArg pair is first used.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;
using Roslyn = Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public static class WarningDirectiveTriviaSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(WarningDirectiveTriviaSyntax);
        private static readonly Func<WarningDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<WarningDirectiveTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective");
        /// <summary>
        /// The Func signature lists the instance first and then the parameters. The factory is
        /// asked for that exact delegate shape, so it must agree with the call below.
        /// </summary>
        private static readonly Func<WarningDirectiveTriviaSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<WarningDirectiveTriviaSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public static readonly Func<WarningDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<WarningDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        public static bool ContainsDirective(this WarningDirectiveTriviaSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// The nested store is initialized separately for each TNode/TArg pair. Calling with, for
        /// example, two different TArg types for the same TNode builds two delegates.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this WarningDirectiveTriviaSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static bool IsIncrementallyIdenticalTo(this WarningDirectiveTriviaSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
