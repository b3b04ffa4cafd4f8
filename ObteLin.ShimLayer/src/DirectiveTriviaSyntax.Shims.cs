/*
 * Exposes selected members of DirectiveTriviaSyntax as extension methods that forward to delegates
 * cached in static fields. AccessorFactory builds each delegate once from WrappedType and a member
 * name, and each wrapper passes the node followed by its own arguments. FirstAncestorOrSelf takes
 * its delegate from a nested generic class, so each type-argument pair is cached on its own.
 */
namespace ObteLin.ShimLayer
{
    public static class DirectiveTriviaSyntaxShimExtensions
    {
        /// <summary>
        /// Static initializers run in textual order, so this field must stay above the accessor
        /// fields that read it; moved below them, they would receive null.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax);
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, int, bool>>(    WrappedType, "ContainsDirective");
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, global::Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, global::Microsoft.CodeAnalysis.SyntaxNode, bool>>(    WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// This field and WithHashTokenAccessor share one delegate type, so only the member name
        /// string tells them apart, and an exchanged name would still compile.
        /// </summary>
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax> WithEndOfDirectiveTokenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax>>(WrappedType, "WithEndOfDirectiveToken");
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax> WithHashTokenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax>>(          WrappedType, "WithHashToken");
        public static bool ContainsDirective(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(
                wrappedInstance,
                rawKind);
        }

        /// <summary>
        /// The default for ascendOutOfTrivia is compiled into each caller; the value is always
        /// forwarded explicitly to the accessor.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax wrappedInstance, global::System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true)
            where TNode : global::Microsoft.CodeAnalysis.SyntaxNode
        {
            return DirectiveTriviaSyntaxShimExtensions.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(
                wrappedInstance,
                predicate,
                argument,
                ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax wrappedInstance, global::Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(
                wrappedInstance,
                other);
        }

        /// <summary>
        /// The result is typed as DirectiveTriviaSyntax, so a caller holding a derived directive
        /// node must cast the result to get its derived type back.
        /// </summary>
        public static global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax WithEndOfDirectiveToken(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax wrappedInstance, global::Microsoft.CodeAnalysis.SyntaxToken endOfDirectiveToken)
        {
            return WithEndOfDirectiveTokenAccessor(
                wrappedInstance,
                endOfDirectiveToken);
        }

        public static global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax WithHashToken(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax wrappedInstance, global::Microsoft.CodeAnalysis.SyntaxToken hashToken)
        {
            return WithHashTokenAccessor(
                wrappedInstance,
                hashToken);
        }

        /// <summary>
        /// A static field of a non-generic class cannot depend on TNode and TArg, so this class
        /// holds one delegate per closed pair, created when that pair is first used.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : global::Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The type array hands TNode and TArg to the factory, so the lookup by name can
            /// address the generic method for this exact pair.
            /// </summary>
            public static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, global::System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, global::System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(DirectiveTriviaSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", new System.Type[] { typeof(TNode), typeof(TArg) });
        }
    }
}
