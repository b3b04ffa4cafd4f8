/*
 * Attaches three extension methods to XmlTextSyntax, each calling a delegate that AccessorFactory
 * produced by looking up a member name on that type. The non-generic delegates are cached once in
 * static readonly fields. The FirstAncestorOrSelf delegate is cached separately per TNode and TArg
 * pair in a nested generic class. No argument is checked here, so results and exceptions come
 * straight from the delegates.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class XmlTextSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(XmlTextSyntax);
    /// <summary>
    /// CreateMethod is asked for a member matching this Func: instance, int raw kind, bool. If it
    /// throws, the type initializer fails and the whole class then throws
    /// TypeInitializationException on use.
    /// </summary>
    private static readonly Func<XmlTextSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<XmlTextSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly Func<XmlTextSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<XmlTextSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this XmlTextSyntax wrappedInstance, int rawKind)
    {
        return ContainsDirectiveAccessor(wrappedInstance, rawKind);
    }

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this XmlTextSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
        where TNode : SyntaxNode
    {
        // A new TNode and TArg pair causes one delegate build on its first call, and the same pair
        // afterwards reuses that delegate.
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }

    public static bool IsIncrementallyIdenticalTo(this XmlTextSyntax wrappedInstance, SyntaxNode other)
    {
        return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }

    /// <summary>
    /// Each closed generic type has its own static field, so every pair of type arguments gets a
    /// separate delegate. TNode and TArg are passed to CreateMethod as the method's generic
    /// arguments.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<XmlTextSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<XmlTextSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
    }
}
