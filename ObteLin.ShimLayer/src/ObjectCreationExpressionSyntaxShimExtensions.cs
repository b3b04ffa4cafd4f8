/*
 * Extends ObjectCreationExpressionSyntax with three methods that forward to same-named members
 * looked up on that syntax type. Each forwarding delegate is built once by
 * AccessorFactory.CreateMethod from the wrapped type, a member name and any generic type
 * arguments. It is then kept in a static readonly field and invoked on every call.
 */
namespace ObteLin.ShimLayer
{
    public static class ObjectCreationExpressionSyntaxShimExtensions
    {
        /// <summary>
        /// Static fields initialize in textual order, so this must stay above the accessor fields
        /// that read it.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ObjectCreationExpressionSyntax);

        /// <summary>
        /// An empty type-argument array marks the target as non-generic; the delegate takes the
        /// instance first, then the method's own parameters.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ObjectCreationExpressionSyntax, int, bool> ContainsDirectiveAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ObjectCreationExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());

        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ObjectCreationExpressionSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ObjectCreationExpressionSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return ObjectCreationExpressionSyntaxShimExtensions.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        /// <summary>
        /// A generic static class gets separate static fields for each closed type, so a delegate
        /// is built the first time each TNode/TArg pair is used, with those two types passed as the
        /// method's type arguments.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ObjectCreationExpressionSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ObjectCreationExpressionSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(ObjectCreationExpressionSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", new System.Type[]{typeof(TNode), typeof(TArg)});
        }

        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ObjectCreationExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ObjectCreationExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());

        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ObjectCreationExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
        }
    }
}
