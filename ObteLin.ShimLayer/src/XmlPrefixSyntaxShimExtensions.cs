/*
 * Forwards three XmlPrefixSyntax members to delegates that AccessorFactory builds from the type
 * and a member name string. Two of these delegates live in static readonly fields and are shared
 * by all callers. The generic FirstAncestorOrSelf delegate is built per TNode and TArg pair in a
 * nested generic class. With no checks of its own, each method behaves exactly as its delegate
 * does on any input.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class XmlPrefixSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(XmlPrefixSyntax);
    /// <summary>
    /// The lookup matches the Func shape: instance, int raw kind, bool. Should CreateMethod throw,
    /// the type initializer fails and later access to any member throws
    /// TypeInitializationException.
    /// </summary>
    private static readonly Func<XmlPrefixSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<XmlPrefixSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly Func<XmlPrefixSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<XmlPrefixSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this XmlPrefixSyntax wrappedInstance, int rawKind)
    {
        return ContainsDirectiveAccessor(wrappedInstance, rawKind);
    }

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this XmlPrefixSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
        where TNode : SyntaxNode
    {
        // The nested store closed over TNode and TArg creates the delegate on the first call with
        // a pair and reuses it for later calls with the same pair.
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }

    public static bool IsIncrementallyIdenticalTo(this XmlPrefixSyntax wrappedInstance, SyntaxNode other)
    {
        return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }

    /// <summary>
    /// A generic class keeps its static fields per closed type, which yields one delegate per type
    /// argument pair. TNode and TArg are passed as generic arguments for the method that is looked
    /// up.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<XmlPrefixSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<XmlPrefixSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
    }
}
