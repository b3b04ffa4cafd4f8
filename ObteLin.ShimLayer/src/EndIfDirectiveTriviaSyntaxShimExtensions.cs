/*
 * Adds extension methods to EndIfDirectiveTriviaSyntax that relay to delegates created through
 * AccessorFactory for the members named ContainsDirective, IsIncrementallyIdenticalTo and
 * FirstAncestorOrSelf. Callers write ordinary extension syntax and get back exactly what the
 * delegate returns.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;
using Roslyn = Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public static class EndIfDirectiveTriviaSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(EndIfDirectiveTriviaSyntax);
        /// <summary>
        /// Runs during type initialization. If CreateMethod throws here, the runtime wraps the
        /// exception in a TypeInitializationException, and every later use of this class fails with
        /// it, not only ContainsDirective.
        /// </summary>
        private static readonly Func<EndIfDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<EndIfDirectiveTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<EndIfDirectiveTriviaSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<EndIfDirectiveTriviaSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public static readonly Func<EndIfDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<EndIfDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        /// <summary>
        /// If the referenced Roslyn type has an applicable instance ContainsDirective, extension
        /// syntax binds to that instance method instead. This shim then runs only when no such
        /// member exists or when it is called through the class name.
        /// </summary>
        public static bool ContainsDirective(this EndIfDirectiveTriviaSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this EndIfDirectiveTriviaSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static bool IsIncrementallyIdenticalTo(this EndIfDirectiveTriviaSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
