/*
 * Exposes three members of InitializerExpressionSyntax as extension methods that forward to
 * delegates from AccessorFactory.CreateMethod. Each delegate is requested with the wrapped type,
 * the member name and a list of generic type arguments. It is stored in a static readonly field,
 * so it is built once and reused by every call.
 */
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer;

public static class InitializerExpressionSyntaxShimExtensions
{
    private static readonly System.Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax);
    /// <summary>
    /// An empty type-argument list is passed because this member takes no generic arguments. The
    /// call passes the instance as the delegate's first parameter.
    /// </summary>
    private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax, int, bool> ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
    /// <summary>
    /// A static field in a generic class exists once per closed type, so each TNode and TArg pair
    /// gets its own delegate. That delegate is created on first use of that pair.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        /// <summary>
        /// Supplies TNode then TArg as type arguments, in the order this class declares them.
        /// </summary>
        public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(ObteLin.ShimLayer.InitializerExpressionSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", new[]
        {
              typeof(TNode),
              typeof(TArg)
        });
    }
    private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());
    public static bool ContainsDirective(this InitializerExpressionSyntax wrappedInstance, int rawKind)
    {
        return ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);
    }

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this InitializerExpressionSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }

    public static bool IsIncrementallyIdenticalTo(this InitializerExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
    {
        return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
    }
}
