/*
 * Exposes three members of ParenthesizedExpressionSyntax as extension methods, each forwarding to
 * a delegate that AccessorFactory.CreateMethod builds from WrappedType and the member's name. The
 * non-generic delegates are built once, when the class is first used, and shared by every call.
 * The generic delegate lives in a nested generic class, so each TNode/TArg pair gets its own
 * delegate, built on first use.
 */
namespace ObteLin.ShimLayer
{
    public static class ParenthesizedExpressionSyntaxShimExtensions
    {
        /// <summary>
        /// Declared before the accessor fields because static initializers run in textual order;
        /// those fields read WrappedType, and if it came after them they would receive null.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedExpressionSyntax);

        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedExpressionSyntax, int, bool> ContainsDirectiveAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedExpressionSyntax, int, bool>>(WrappedType,
                "ContainsDirective");

        /// <summary>
        /// Passes the instance and rawKind unchanged to the cached delegate and returns its result.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedExpressionSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);
        }

        /// <summary>
        /// The runtime keeps a separate static field per closed type, so a call such as
        /// FirstAncestorOrSelf&lt;IdentifierNameSyntax, int&gt; builds and caches its own delegate,
        /// with both type arguments passed to CreateMethod.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedExpressionSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>
                FirstAncestorOrSelfAccessor =
                    ObteLin.ShimLayer.Common.AccessorFactory
                        .CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedExpressionSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                            WrappedType,
                            "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        /// <summary>
        /// All four arguments go straight through to the delegate for this TNode/TArg pair.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedExpressionSyntax wrappedInstance,
            System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument,
                ascendOutOfTrivia);
        }

        /// <summary>
        /// This field reads WrappedType, which is declared earlier, so it is already set when this
        /// initializer runs.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>
                IsIncrementallyIdenticalToAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<
                System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType,
                "IsIncrementallyIdenticalTo");

        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedExpressionSyntax wrappedInstance,
            Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
        }
    }
}
