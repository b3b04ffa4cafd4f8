/*
 * Exposes members of CSharpSyntaxNode as extension methods, each forwarding its arguments to a
 * delegate that AccessorFactory builds from the member's name. The non-generic delegates are built
 * once, when the class is first used; the generic FirstAncestorOrSelf gets one delegate per pair
 * of type arguments.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class CSharpSyntaxNodeShimExtensions
    {
        /// <summary>
        /// Shared by every delegate lookup here, including the nested generic store.
        /// </summary>
        private static readonly Type WrappedType = typeof(CSharpSyntaxNode);
        private static readonly Func<CSharpSyntaxNode, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<CSharpSyntaxNode, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        public static bool ContainsDirective(this CSharpSyntaxNode wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// The default of true for ascendOutOfTrivia is applied here and then passed on to the
        /// delegate.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this CSharpSyntaxNode wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true)
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static bool IsIncrementallyIdenticalTo(this CSharpSyntaxNode wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// Because each closed TNode/TArg pair has its own static field, each pair's delegate is
        /// built on its first call with those two types as type arguments, then reused for later
        /// calls.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public static readonly Func<CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
        }
    }
}
