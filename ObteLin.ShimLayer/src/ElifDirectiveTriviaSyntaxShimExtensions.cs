/*
 * Adds ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo to
 * ElifDirectiveTriviaSyntax. Each forwards to a delegate that AccessorFactory.CreateMethod builds
 * from the type and a method name. The two non-generic delegates are created together on first use
 * of the class. The generic one is created once per TNode/TArg pair through a nested holder class.
 */
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class ElifDirectiveTriviaSyntaxShimExtensions
    {
        /// <summary>
        /// This type is the target of every CreateMethod lookup in this class.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(ElifDirectiveTriviaSyntax);
        /// <summary>
        /// The empty type-argument array requests a non-generic method, and the int argument is
        /// passed on as the raw kind.
        /// </summary>
        private static readonly System.Func<ElifDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<ElifDirectiveTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        private static readonly System.Func<ElifDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<ElifDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());

        /// <summary>
        /// Static fields of a generic class are separate for each closed type.
        /// FirstAncestorOrSelf&lt;TNode, TArg&gt; therefore builds one delegate per type-argument
        /// pair and then reuses it.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Supplying typeof(TNode) and typeof(TArg) closes the looked-up generic method over
            /// the caller's type arguments.
            /// </summary>
            public static readonly System.Func<ElifDirectiveTriviaSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<ElifDirectiveTriviaSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new System.Type[] { typeof(TNode), typeof(TArg) });
        }
        public static bool ContainsDirective(
            this ElifDirectiveTriviaSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this ElifDirectiveTriviaSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            // All four arguments go to the delegate unchanged; the extension adds no checks of its
            // own.
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(
            this ElifDirectiveTriviaSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

    }
}
