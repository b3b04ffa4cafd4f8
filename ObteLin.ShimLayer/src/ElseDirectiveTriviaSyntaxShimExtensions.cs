/*
 * Adds ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo to
 * ElseDirectiveTriviaSyntax by forwarding to delegates from AccessorFactory.CreateMethod. Each
 * delegate is built from the wrapped type and a method name string. The non-generic delegates are
 * built together the first time the class is used. FirstAncestorOrSelf gets its delegate from a
 * nested generic holder, with one delegate per TNode/TArg pair.
 */
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class ElseDirectiveTriviaSyntaxShimExtensions
    {
        /// <summary>
        /// Every lookup here, including the one in the nested store, targets this type.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(ElseDirectiveTriviaSyntax);
        /// <summary>
        /// The empty array marks a non-generic lookup. The int is forwarded as the raw kind for the
        /// delegate to test.
        /// </summary>
        private static readonly System.Func<ElseDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<ElseDirectiveTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        private static readonly System.Func<ElseDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<ElseDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());

        /// <summary>
        /// Each closed TNode/TArg holds its own static field. For example, using two different TArg
        /// types for the same TNode causes two separate CreateMethod calls.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// The type arguments are handed to CreateMethod so that it looks up the generic method
            /// closed over them.
            /// </summary>
            public static readonly System.Func<ElseDirectiveTriviaSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<ElseDirectiveTriviaSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new System.Type[] { typeof(TNode), typeof(TArg) });
        }
        public static bool ContainsDirective(
            this ElseDirectiveTriviaSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this ElseDirectiveTriviaSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            // The predicate, argument and ascendOutOfTrivia flag are passed through as given, with
            // no checks here.
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(
            this ElseDirectiveTriviaSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

    }
}
