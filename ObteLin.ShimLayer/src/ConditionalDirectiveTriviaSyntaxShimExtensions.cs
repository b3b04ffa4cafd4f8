/*
 * Adds extension methods to ConditionalDirectiveTriviaSyntax, following the same forwarding
 * pattern as the other shim classes. Delegates come from AccessorFactory.CreateMethod, keyed by
 * the wrapped type and a member name string. Non-generic delegates are static readonly fields,
 * initialised together when the class is first touched. FirstAncestorOrSelf uses a nested generic
 * holder so that each TNode/TArg pair gets its own delegate. Besides the shared members, this
 * class also wraps WithCondition, WithEndOfDirectiveToken and WithHashToken.
 */
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class ConditionalDirectiveTriviaSyntaxShimExtensions
    {
        /// <summary>
        /// All lookups in this class, including the generic one in the nested store, are made
        /// against this type.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(ConditionalDirectiveTriviaSyntax);
        /// <summary>
        /// The empty type array selects a non-generic method, and the int is forwarded as the raw
        /// kind to compare against.
        /// </summary>
        private static readonly System.Func<ConditionalDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<ConditionalDirectiveTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        private static readonly System.Func<ConditionalDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<ConditionalDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());
        /// <summary>
        /// The delegate returns ConditionalDirectiveTriviaSyntax, so WithCondition gives callers
        /// the same static type they started with.
        /// </summary>
        private static readonly System.Func<ConditionalDirectiveTriviaSyntax, ExpressionSyntax, ConditionalDirectiveTriviaSyntax> WithConditionAccessor = AccessorFactory.CreateMethod<System.Func<ConditionalDirectiveTriviaSyntax, ExpressionSyntax, ConditionalDirectiveTriviaSyntax>>(WrappedType, "WithCondition", System.Array.Empty<System.Type>());
        /// <summary>
        /// The delegate's return type here is the base BranchingDirectiveTriviaSyntax, not
        /// ConditionalDirectiveTriviaSyntax, and that is the type the extension exposes.
        /// WithHashTokenAccessor below has the same shape.
        /// </summary>
        private static readonly System.Func<ConditionalDirectiveTriviaSyntax, SyntaxToken, BranchingDirectiveTriviaSyntax> WithEndOfDirectiveTokenAccessor = AccessorFactory.CreateMethod<System.Func<ConditionalDirectiveTriviaSyntax, SyntaxToken, BranchingDirectiveTriviaSyntax>>(WrappedType, "WithEndOfDirectiveToken", System.Array.Empty<System.Type>());
        private static readonly System.Func<ConditionalDirectiveTriviaSyntax, SyntaxToken, BranchingDirectiveTriviaSyntax> WithHashTokenAccessor = AccessorFactory.CreateMethod<System.Func<ConditionalDirectiveTriviaSyntax, SyntaxToken, BranchingDirectiveTriviaSyntax>>(WrappedType, "WithHashToken", System.Array.Empty<System.Type>());

        /// <summary>
        /// This holder is a separate static class per closed TNode/TArg, so each pair of type
        /// arguments triggers one CreateMethod call on first use.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Passing typeof(TNode) and typeof(TArg) asks for the generic method closed over the
            /// caller's type arguments.
            /// </summary>
            public static readonly System.Func<ConditionalDirectiveTriviaSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<ConditionalDirectiveTriviaSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new System.Type[] { typeof(TNode), typeof(TArg) });
        }
        public static bool ContainsDirective(
            this ConditionalDirectiveTriviaSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this ConditionalDirectiveTriviaSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(
            this ConditionalDirectiveTriviaSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        public static ConditionalDirectiveTriviaSyntax WithCondition(
            this ConditionalDirectiveTriviaSyntax wrappedInstance, ExpressionSyntax condition)
        {
            // The condition expression is not checked here. The new node comes back from the
            // delegate, and wrappedInstance is left as it was.
            return WithConditionAccessor(wrappedInstance, condition);
        }

        public static BranchingDirectiveTriviaSyntax WithEndOfDirectiveToken(
            this ConditionalDirectiveTriviaSyntax wrappedInstance, SyntaxToken endOfDirectiveToken)
        {
            // A caller that needs ConditionalDirectiveTriviaSyntax after this call has to cast the
            // result, because it is typed as the base class.
            return WithEndOfDirectiveTokenAccessor(wrappedInstance, endOfDirectiveToken);
        }

        public static BranchingDirectiveTriviaSyntax WithHashToken(
            this ConditionalDirectiveTriviaSyntax wrappedInstance, SyntaxToken hashToken)
        {
            return WithHashTokenAccessor(wrappedInstance, hashToken);
        }

    }
}
