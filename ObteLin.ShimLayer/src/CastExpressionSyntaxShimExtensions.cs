/*
 * Exposes CastExpressionSyntax members as extension methods that forward to delegates obtained
 * from AccessorFactory by member name on the cast-syntax type. Each method passes its instance and
 * arguments to a cached delegate and returns that delegate's result. Non-generic accessors are
 * built once as static fields, while the generic one is built once per type-argument pair.
 */
namespace ObteLin.ShimLayer
{
    public static partial class CastExpressionSyntaxShimExtensions
    {
        /// <summary>
        /// Type passed to every accessor lookup in this class as the declarer of the forwarded
        /// members.
        /// </summary>
        private static readonly global::System.Type WrappedType = typeof(global::Microsoft.CodeAnalysis.CSharp.Syntax.CastExpressionSyntax);
    }
    public static partial class CastExpressionSyntaxShimExtensions
    {
        /// <summary>
        /// The empty type array requests ContainsDirective as a non-generic member; the delegate
        /// takes the node first, then the raw kind.
        /// </summary>
        private static readonly global::System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.CastExpressionSyntax, int, bool> ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<global::System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.CastExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective", global::System.Array.Empty<global::System.Type>());
        public static bool ContainsDirective(this global::Microsoft.CodeAnalysis.CSharp.Syntax.CastExpressionSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);
        }
    }
    public static partial class CastExpressionSyntaxShimExtensions
    {
        /// <summary>
        /// Each closed TNode/TArg pair gets its own static field, so
        /// FirstAncestorOrSelf&lt;CastExpressionSyntax, int&gt; and
        /// FirstAncestorOrSelf&lt;ExpressionSyntax, string&gt; each create and keep a separate
        /// delegate on first use.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : global::Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// TNode and TArg are supplied as the generic arguments to bind, in the method's
            /// type-parameter order.
            /// </summary>
            public static readonly global::System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.CastExpressionSyntax, global::System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<global::System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.CastExpressionSyntax, global::System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(CastExpressionSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", new global::System.Type[]{typeof(TNode), typeof(TArg)});
        }
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this global::Microsoft.CodeAnalysis.CSharp.Syntax.CastExpressionSyntax wrappedInstance, global::System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : global::Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }
    }
    public static partial class CastExpressionSyntaxShimExtensions
    {
        /// <summary>
        /// Built the same way as the ContainsDirective accessor; other is passed through unchanged.
        /// </summary>
        private static readonly global::System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.CastExpressionSyntax, global::Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<global::System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.CastExpressionSyntax, global::Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", global::System.Array.Empty<global::System.Type>());
        public static bool IsIncrementallyIdenticalTo(this global::Microsoft.CodeAnalysis.CSharp.Syntax.CastExpressionSyntax wrappedInstance, global::Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
        }
    }
}
