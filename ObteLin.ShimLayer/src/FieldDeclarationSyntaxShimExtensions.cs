/*
 * Provides FieldDeclarationSyntax with ContainsDirective, IsIncrementallyIdenticalTo and
 * FirstAncestorOrSelf extensions, each a direct call through a delegate that AccessorFactory
 * creates once from WrappedType and a member name. The receiver is the first delegate argument and
 * the result returns unchanged. Delegates for the non-generic members are built with the class,
 * while FirstAncestorOrSelf uses a nested generic class keyed by its type arguments.
 */
using System;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class FieldDeclarationSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.FieldDeclarationSyntax);

    /// <summary>
    /// Should AccessorFactory throw here or for any other static field, the class fails to
    /// initialize and every member, not only this one, then throws TypeInitializationException.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.FieldDeclarationSyntax, int, bool> ContainsDirectiveAccessor =
        AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.FieldDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective");

    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.FieldDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
        AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.FieldDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.FieldDeclarationSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.FieldDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.FieldDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    /// <summary>
    /// Two calls with VariableDeclaratorSyntax and int share one delegate, while switching TArg to
    /// string closes a new class and builds another.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.FieldDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.FieldDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
}
