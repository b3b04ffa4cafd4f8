/*
 * Extends UndefDirectiveTriviaSyntax with ContainsDirective, IsIncrementallyIdenticalTo and
 * FirstAncestorOrSelf by forwarding to delegates from AccessorFactory, each bound by member name
 * to the wrapped type. Nothing is computed here beyond passing arguments through and returning the
 * delegate's result.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;
using Roslyn = Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public static class UndefDirectiveTriviaSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(UndefDirectiveTriviaSyntax);
        /// <summary>
        /// Created once, in textual order after WrappedType. Any exception from CreateMethod here
        /// makes the whole class unusable, as a TypeInitializationException on each later access.
        /// </summary>
        private static readonly Func<UndefDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<UndefDirectiveTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<UndefDirectiveTriviaSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<UndefDirectiveTriviaSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public static readonly Func<UndefDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<UndefDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        /// <summary>
        /// rawKind is forwarded as is, with no range check. The meaning of the int is defined by
        /// the member that the delegate calls.
        /// </summary>
        public static bool ContainsDirective(this UndefDirectiveTriviaSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this UndefDirectiveTriviaSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static bool IsIncrementallyIdenticalTo(this UndefDirectiveTriviaSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
