/*
 * Adds extension methods to BranchingDirectiveTriviaSyntax that each forward to a delegate.
 * AccessorFactory.CreateMethod builds every delegate from the wrapped type and a member name given
 * as a string, so nothing here binds to those members directly. The non-generic delegates sit in
 * static readonly fields that are created together when the class is first used. The generic
 * FirstAncestorOrSelf delegate lives in a nested class and is created once per TNode/TArg pair.
 * Each extension passes its arguments through unchanged and returns the delegate's result.
 */
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class BranchingDirectiveTriviaSyntaxShimExtensions
    {
        /// <summary>
        /// Every CreateMethod call in this class uses this type, including the call in the nested
        /// store, so all lookups target the same syntax class.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(BranchingDirectiveTriviaSyntax);
        /// <summary>
        /// The empty type-argument array asks for a non-generic method. The delegate's first
        /// parameter receives the node the extension is called on, and the int is passed on as the
        /// raw kind.
        /// </summary>
        private static readonly System.Func<BranchingDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<BranchingDirectiveTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        private static readonly System.Func<BranchingDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<BranchingDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());
        private static readonly System.Func<BranchingDirectiveTriviaSyntax, SyntaxToken, BranchingDirectiveTriviaSyntax> WithEndOfDirectiveTokenAccessor = AccessorFactory.CreateMethod<System.Func<BranchingDirectiveTriviaSyntax, SyntaxToken, BranchingDirectiveTriviaSyntax>>(WrappedType, "WithEndOfDirectiveToken", System.Array.Empty<System.Type>());
        private static readonly System.Func<BranchingDirectiveTriviaSyntax, SyntaxToken, BranchingDirectiveTriviaSyntax> WithHashTokenAccessor = AccessorFactory.CreateMethod<System.Func<BranchingDirectiveTriviaSyntax, SyntaxToken, BranchingDirectiveTriviaSyntax>>(WrappedType, "WithHashToken", System.Array.Empty<System.Type>());

        /// <summary>
        /// A generic static class keeps separate static fields for each closed type. Each
        /// TNode/TArg combination therefore gets its own delegate, built on first use and reused
        /// after that. For example, calls with &lt;IfDirectiveTriviaSyntax, int&gt; and
        /// &lt;IfDirectiveTriviaSyntax, string&gt; cause two CreateMethod calls, one each.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Unlike the fields above, this call passes typeof(TNode) and typeof(TArg), so the
            /// lookup asks for the generic method closed over the caller's type arguments.
            /// </summary>
            public static readonly System.Func<BranchingDirectiveTriviaSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<BranchingDirectiveTriviaSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new System.Type[] { typeof(TNode), typeof(TArg) });
        }
        public static bool ContainsDirective(
            this BranchingDirectiveTriviaSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this BranchingDirectiveTriviaSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            // Predicate, argument and ascendOutOfTrivia go to the delegate unchanged and are not
            // checked here.
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(
            this BranchingDirectiveTriviaSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        public static BranchingDirectiveTriviaSyntax WithEndOfDirectiveToken(
            this BranchingDirectiveTriviaSyntax wrappedInstance, SyntaxToken endOfDirectiveToken)
        {
            // Roslyn syntax nodes are immutable, so the replaced token shows up only on the
            // returned node, not on wrappedInstance.
            return WithEndOfDirectiveTokenAccessor(wrappedInstance, endOfDirectiveToken);
        }

        public static BranchingDirectiveTriviaSyntax WithHashToken(
            this BranchingDirectiveTriviaSyntax wrappedInstance, SyntaxToken hashToken)
        {
            return WithHashTokenAccessor(wrappedInstance, hashToken);
        }

    }
}
