/*
 * Attaches ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo to
 * VariableDeclaratorSyntax as extension methods backed by delegates from AccessorFactory. Each
 * delegate is made from the WrappedType field and the member's name. Those for non-generic members
 * are made when this class initializes. The generic FirstAncestorOrSelf delegate is made per
 * type-argument pair in a nested static class and is reused afterwards.
 */
#pragma warning disable RS0026
#pragma warning disable S3฿3
#pragma warning disable CS0436 // Potential conflict with API surface.
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class VariableDeclaratorSyntaxShimExtensions
{
    /// <summary>
    /// This field must stay above the accessor fields. Initializers run in declaration order, and
    /// each accessor uses this value when it is built.
    /// </summary>
    private static readonly System.Type WrappedType = typeof(VariableDeclaratorSyntax);
    private static readonly System.Func<VariableDeclaratorSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<VariableDeclaratorSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly System.Func<VariableDeclaratorSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<VariableDeclaratorSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this VariableDeclaratorSyntax wrappedInstance, int rawKind)
    {
        return ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);
    }
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this VariableDeclaratorSyntax wrappedInstance, System.Func<TNode, TArg, System.Boolean> predicate, TArg argument, System.Boolean ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        // The first time a given TNode and TArg pair is used, the nested class below builds a
        // delegate for that pair.
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }
    /// <summary>
    /// Static fields are kept per closed generic type. So, for example, SyntaxNode with int and
    /// BlockSyntax with int each build a separate delegate exactly once.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
        where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.VariableDeclaratorSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.VariableDeclaratorSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode>>(VariableDeclaratorSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
    public static bool IsIncrementallyIdenticalTo(this VariableDeclaratorSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
    {
        // The other node is accepted as any SyntaxNode, and the result is returned unchanged.
        return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
    }
}
