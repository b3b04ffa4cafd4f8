/*
 * Gives AccessorListSyntax extension methods that forward each call to a delegate AccessorFactory
 * builds once from WrappedType and a member name. Every public method passes its receiver as the
 * delegate's first argument and returns the result as is, with no checks of its own. Delegates for
 * the non-generic members sit in static fields of the outer class, while the generic
 * FirstAncestorOrSelf delegate sits in a nested generic class.
 */
using System;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class AccessorListSyntaxShimExtensions
{
    /// <summary>
    /// Declared before the accessor fields because static initializers run in textual order; placed
    /// lower, it would still be null when they read it.
    /// </summary>
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.AccessorListSyntax);

    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AccessorListSyntax, int, bool> ContainsDirectiveAccessor =
        AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AccessorListSyntax, int, bool>>(WrappedType, "ContainsDirective");

    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AccessorListSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
        AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AccessorListSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.AccessorListSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.AccessorListSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.AccessorListSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    /// <summary>
    /// Each closed form has its own static field, so FirstAncestorOrSelf&lt;ClassDeclarationSyntax,
    /// int&gt; and FirstAncestorOrSelf&lt;ClassDeclarationSyntax, string&gt; build two delegates,
    /// and each is reused by later calls with that pair.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AccessorListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AccessorListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
}
