/*
 * Adds ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo to
 * IfDirectiveTriviaSyntax, following the pattern of the other shim classes. Each call goes to a
 * delegate that AccessorFactory.CreateMethod builds from the wrapped type and a method name. The
 * non-generic delegates are initialised together on first use of the class. The generic one is
 * built per TNode/TArg pair in a nested class.
 */
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class IfDirectiveTriviaSyntaxShimExtensions
    {
        /// <summary>
        /// All CreateMethod calls in this class, including the nested one, use this type.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(IfDirectiveTriviaSyntax);
        /// <summary>
        /// No type arguments are given, so a non-generic method is requested, and the int is passed
        /// through as the raw kind.
        /// </summary>
        private static readonly System.Func<IfDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<IfDirectiveTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        private static readonly System.Func<IfDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<IfDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());

        /// <summary>
        /// A generic static holder gives each closed TNode/TArg its own field, so the delegate is
        /// built once per pair and then reused.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Passing typeof(TNode) and typeof(TArg) makes CreateMethod look up the generic method
            /// closed over the caller's types.
            /// </summary>
            public static readonly System.Func<IfDirectiveTriviaSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<IfDirectiveTriviaSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new System.Type[] { typeof(TNode), typeof(TArg) });
        }
        public static bool ContainsDirective(
            this IfDirectiveTriviaSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this IfDirectiveTriviaSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            // The arguments are forwarded unchanged and nothing is validated here.
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(
            this IfDirectiveTriviaSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

    }
}
