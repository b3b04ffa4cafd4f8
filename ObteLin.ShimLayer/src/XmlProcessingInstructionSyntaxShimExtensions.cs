/*
 * Adds ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo to
 * XmlProcessingInstructionSyntax through delegates from AccessorFactory.CreateMethod. Each
 * delegate is keyed by the wrapped type and a method name string. The non-generic delegates are
 * built together when the class is first used. FirstAncestorOrSelf gets a separate delegate for
 * each TNode/TArg pair, held in a nested generic class.
 */
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class XmlProcessingInstructionSyntaxShimExtensions
    {
        /// <summary>
        /// This type is the target of all CreateMethod lookups in this class, including the nested
        /// store's.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(XmlProcessingInstructionSyntax);
        /// <summary>
        /// The empty array requests a non-generic method. The delegate takes the node first and
        /// passes the int on as the raw kind.
        /// </summary>
        private static readonly System.Func<XmlProcessingInstructionSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<XmlProcessingInstructionSyntax, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        private static readonly System.Func<XmlProcessingInstructionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<XmlProcessingInstructionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());

        /// <summary>
        /// Static fields of a generic class are separate for each closed type. For example, TArg
        /// int and TArg string each build and keep their own delegate.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Supplying typeof(TNode) and typeof(TArg) makes the lookup target the generic method
            /// closed over those types.
            /// </summary>
            public static readonly System.Func<XmlProcessingInstructionSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<XmlProcessingInstructionSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new System.Type[] { typeof(TNode), typeof(TArg) });
        }
        public static bool ContainsDirective(
            this XmlProcessingInstructionSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this XmlProcessingInstructionSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            // The predicate, argument and ascendOutOfTrivia are handed to the delegate unchanged,
            // with no checks here.
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(
            this XmlProcessingInstructionSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

    }
}
