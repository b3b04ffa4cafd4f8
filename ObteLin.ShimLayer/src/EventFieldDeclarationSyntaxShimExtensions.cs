/*
 * Makes ContainsDirective, IsIncrementallyIdenticalTo and FirstAncestorOrSelf callable on
 * EventFieldDeclarationSyntax as extensions, each routed through a delegate that AccessorFactory
 * builds once from WrappedType and a member name. The receiver goes in as the first delegate
 * argument and the result comes back unchanged. Outer static fields hold the two fixed delegates;
 * a nested generic class holds one for each type-argument pair.
 */
using System;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class EventFieldDeclarationSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.EventFieldDeclarationSyntax);

    /// <summary>
    /// Built during class initialization; if AccessorFactory throws for this or any sibling field,
    /// all members of the class become unusable and throw TypeInitializationException.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.EventFieldDeclarationSyntax, int, bool> ContainsDirectiveAccessor =
        AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.EventFieldDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective");

    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.EventFieldDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
        AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.EventFieldDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.EventFieldDeclarationSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.EventFieldDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.EventFieldDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    /// <summary>
    /// Its initializer reads the outer WrappedType, which triggers outer initialization first, and
    /// also hands typeof(TNode) and typeof(TArg) to AccessorFactory, so one delegate is built per
    /// pair.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.EventFieldDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.EventFieldDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
}
