/*
 * Makes ContainsDirective, IsIncrementallyIdenticalTo and FirstAncestorOrSelf callable on
 * ErrorDirectiveTriviaSyntax. Each extension method is a one-line call into a delegate that
 * AccessorFactory creates from WrappedType and a member name, so behaviour and exceptions come
 * from that delegate.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;
using Roslyn = Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public static class ErrorDirectiveTriviaSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(ErrorDirectiveTriviaSyntax);
        private static readonly Func<ErrorDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<ErrorDirectiveTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<ErrorDirectiveTriviaSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<ErrorDirectiveTriviaSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Built lazily, so a failure to create the delegate does not appear at class load. It
            /// appears as a TypeInitializationException on the first FirstAncestorOrSelf call with
            /// this TNode/TArg pair, and again on each later call with that same pair.
            /// </summary>
            public static readonly Func<ErrorDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<ErrorDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        public static bool ContainsDirective(this ErrorDirectiveTriviaSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this ErrorDirectiveTriviaSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// The other node goes to the delegate unchecked, so a null is handled, or rejected, only
        /// by the member the delegate calls.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this ErrorDirectiveTriviaSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
