/*
 * Supplies BracketedParameterListSyntax with ContainsDirective, IsIncrementallyIdenticalTo and
 * FirstAncestorOrSelf extensions, each calling a delegate that AccessorFactory produces once from
 * WrappedType and the member name and returning its result untouched. The receiver is always the
 * first delegate argument. Delegates for the two non-generic members are outer static fields; the
 * generic one is cached per type-argument pair in the nested class.
 */
using System;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class BracketedParameterListSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.BracketedParameterListSyntax);

    /// <summary>
    /// An exception from AccessorFactory here fails the whole class initializer, after which any
    /// member of this class throws TypeInitializationException.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BracketedParameterListSyntax, int, bool> ContainsDirectiveAccessor =
        AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BracketedParameterListSyntax, int, bool>>(WrappedType, "ContainsDirective");

    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BracketedParameterListSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
        AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BracketedParameterListSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.BracketedParameterListSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.BracketedParameterListSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.BracketedParameterListSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    /// <summary>
    /// Generic because a static field cannot depend on a method's type parameters; closing the
    /// class over TNode and TArg gives each pair its own cached delegate.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BracketedParameterListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BracketedParameterListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
}
