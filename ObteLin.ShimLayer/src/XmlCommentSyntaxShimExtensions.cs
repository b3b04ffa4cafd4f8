/*
 * Adds ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo to XmlCommentSyntax.
 * Each one calls a delegate that AccessorFactory.CreateMethod builds from the wrapped type and a
 * method name string. The non-generic delegates are created together on the class's first use. The
 * generic delegate is created once per TNode/TArg pair inside a nested class.
 */
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class XmlCommentSyntaxShimExtensions
    {
        /// <summary>
        /// Every lookup in this class, the nested one included, is made against this type.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(XmlCommentSyntax);
        /// <summary>
        /// The empty type-argument array asks for a non-generic method, and the int is forwarded as
        /// the raw kind.
        /// </summary>
        private static readonly System.Func<XmlCommentSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<XmlCommentSyntax, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        private static readonly System.Func<XmlCommentSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<XmlCommentSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());

        /// <summary>
        /// Each closed TNode/TArg gets a separate static field, so one CreateMethod call happens
        /// for each type-argument pair on first use.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// The caller's type arguments are passed so that CreateMethod resolves the generic
            /// method closed over them.
            /// </summary>
            public static readonly System.Func<XmlCommentSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<XmlCommentSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new System.Type[] { typeof(TNode), typeof(TArg) });
        }
        public static bool ContainsDirective(
            this XmlCommentSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this XmlCommentSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            // All arguments go through unchanged; this extension adds no checks of its own.
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(
            this XmlCommentSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

    }
}
