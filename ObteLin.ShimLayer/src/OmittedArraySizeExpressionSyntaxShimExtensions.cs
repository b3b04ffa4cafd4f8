/*
 * Forwards three members of OmittedArraySizeExpressionSyntax through extension methods, each a
 * single call on a cached delegate from AccessorFactory.CreateMethod. The receiver becomes the
 * delegate's first argument, and the return value comes back untouched. The delegates for
 * ContainsDirective and IsIncrementallyIdenticalTo live in static readonly fields. The
 * FirstAncestorOrSelf delegate lives in a nested generic class, so one is kept for each
 * type-argument pair.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Shim extensions for <see cref="OmittedArraySizeExpressionSyntax"/>.
    /// </summary>
    public static class OmittedArraySizeExpressionSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(OmittedArraySizeExpressionSyntax);
        private static readonly Func<OmittedArraySizeExpressionSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<OmittedArraySizeExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective");
        /// <summary>
        /// Because it is readonly, this field is fixed once the static initializer has run, so
        /// every call shares one delegate.
        /// </summary>
        private static readonly Func<OmittedArraySizeExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<OmittedArraySizeExpressionSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        public static bool ContainsDirective(this OmittedArraySizeExpressionSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this OmittedArraySizeExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this OmittedArraySizeExpressionSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            /// <summary>
            /// If CreateMethod fails here, only the pair being created is affected, because each
            /// closed type runs its own initialization.
            /// </summary>
            public static readonly Func<OmittedArraySizeExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<OmittedArraySizeExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
