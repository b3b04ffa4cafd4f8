/*
 * Extends ConstructorInitializerSyntax with three forwarding methods whose work is done by
 * delegates AccessorFactory creates from WrappedType and member names. Each call hands over the
 * receiver first and returns whatever the delegate yields, adding no checks. The non-generic
 * delegates are built with the class; FirstAncestorOrSelf draws on a nested generic class holding
 * one delegate per TNode and TArg pair.
 */
using System;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class ConstructorInitializerSyntaxShimExtensions
{
    /// <summary>
    /// Read by every accessor initializer, including the nested class's, so it must stay the first
    /// static field.
    /// </summary>
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorInitializerSyntax);

    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorInitializerSyntax, int, bool> ContainsDirectiveAccessor =
        AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorInitializerSyntax, int, bool>>(WrappedType, "ContainsDirective");

    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorInitializerSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
        AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorInitializerSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorInitializerSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorInitializerSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorInitializerSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    /// <summary>
    /// Calls with the same type arguments share one delegate: two calls with BlockSyntax and int
    /// build it once, while a call with BlockSyntax and string builds a second.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorInitializerSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorInitializerSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
}
