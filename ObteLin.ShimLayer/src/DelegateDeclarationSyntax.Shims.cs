/*
 * Exposes selected members of DelegateDeclarationSyntax as extension methods that call cached
 * delegates instead of binding to those members directly. Each delegate is built once by
 * AccessorFactory from WrappedType and a member name during static initialization, and each public
 * method only forwards its arguments to its delegate. The generic FirstAncestorOrSelf keeps its
 * delegates in a nested generic class, one for each type-argument pair.
 */
namespace ObteLin.ShimLayer
{
    public static class DelegateDeclarationSyntaxShimExtensions
    {
        /// <summary>
        /// Static initializers run in textual order, so this field must stay above the accessor
        /// fields that read it; moved below them, those fields would receive null.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(global::Microsoft.CodeAnalysis.CSharp.Syntax.DelegateDeclarationSyntax);
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DelegateDeclarationSyntax, int, bool> ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DelegateDeclarationSyntax, int, bool>>(    WrappedType, "ContainsDirective");
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DelegateDeclarationSyntax, global::Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DelegateDeclarationSyntax, global::Microsoft.CodeAnalysis.SyntaxNode, bool>>(    WrappedType, "IsIncrementallyIdenticalTo");
        public static bool ContainsDirective(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DelegateDeclarationSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(
                wrappedInstance,
                rawKind);
        }

        /// <summary>
        /// The default for ascendOutOfTrivia is compiled into each caller; the value, whether
        /// default or passed, is always forwarded explicitly to the accessor.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DelegateDeclarationSyntax wrappedInstance, global::System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true)
            where TNode : global::Microsoft.CodeAnalysis.SyntaxNode
        {
            return DelegateDeclarationSyntaxShimExtensions.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(
                wrappedInstance,
                predicate,
                argument,
                ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DelegateDeclarationSyntax wrappedInstance, global::Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(
                wrappedInstance,
                other);
        }

        /// <summary>
        /// A static field of a non-generic class cannot depend on TNode and TArg, so this class
        /// holds one delegate per closed pair, built when that pair is first used; for example
        /// &lt;BlockSyntax, int&gt; and &lt;BlockSyntax, string&gt; each get their own.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : global::Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The type array hands TNode and TArg to the factory, so the lookup by name can
            /// address the generic method for this exact pair.
            /// </summary>
            public static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DelegateDeclarationSyntax, global::System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DelegateDeclarationSyntax, global::System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(DelegateDeclarationSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", new System.Type[] { typeof(TNode), typeof(TArg) });
        }
    }
}
