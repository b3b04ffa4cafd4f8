/*
 * Exposes ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo as extension
 * methods on BadDirectiveTriviaSyntax. Each one passes its arguments unchanged to a delegate that
 * AccessorFactory builds for the member of the same name on the Roslyn type, and returns whatever
 * that delegate returns. The two non-generic delegates are built once, when the class is first
 * used. The generic one is built separately for each pair of type arguments, through a nested
 * store.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;
using Roslyn = Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public static class BadDirectiveTriviaSyntaxShimExtensions
    {
        /// <summary>
        /// Declared before the accessor fields because static field initializers run in textual
        /// order and both accessors read WrappedType. Placed below them, it would still be null
        /// when CreateMethod is called.
        /// </summary>
        private static readonly Type WrappedType = typeof(BadDirectiveTriviaSyntax);
        private static readonly Func<BadDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<BadDirectiveTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<BadDirectiveTriviaSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<BadDirectiveTriviaSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public static readonly Func<BadDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<BadDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        public static bool ContainsDirective(this BadDirectiveTriviaSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this BadDirectiveTriviaSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static bool IsIncrementallyIdenticalTo(this BadDirectiveTriviaSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
