/*
 * Exposes members of LineDirectiveTriviaSyntax as extension methods, each forwarding to a delegate
 * that AccessorFactory.CreateMethod builds from the wrapped type and a member name. The
 * non-generic delegates are static readonly fields, created when the class is initialized. The
 * generic one sits in a nested generic class, so each TNode and TArg pair gets its own delegate.
 */
using System;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class LineDirectiveTriviaSyntaxShimExtensions
{
    /// <summary>
    /// Every accessor below uses this as the type whose members are looked up.
    /// </summary>
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.LineDirectiveTriviaSyntax);

    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.LineDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.LineDirectiveTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective");

    public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.LineDirectiveTriviaSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    /// <summary>
    /// Each closed TNode and TArg pair initializes its own copy of this class, so that pair's
    /// delegate is created on first use and cached afterwards. The type array passes the pair to
    /// CreateMethod.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.LineDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.LineDirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", [typeof(TNode), typeof(TArg)]);
    }

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.LineDirectiveTriviaSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.LineDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.LineDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.LineDirectiveTriviaSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
}
