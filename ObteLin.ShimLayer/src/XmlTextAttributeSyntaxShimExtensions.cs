/*
 * Exposes three members of XmlTextAttributeSyntax as extension methods backed by delegates that
 * AccessorFactory creates from the wrapped type and a member name. ContainsDirective and
 * IsIncrementallyIdenticalTo reuse delegates stored once in static readonly fields.
 * FirstAncestorOrSelf reuses a delegate stored per TNode and TArg pair in a nested generic class.
 * Since each method only forwards its arguments, the delegate determines the outcome for null or
 * invalid input.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class XmlTextAttributeSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(XmlTextAttributeSyntax);
    /// <summary>
    /// The Func type gives the signature to match: the instance, then an int raw kind, returning
    /// bool. An exception from CreateMethod fails the type initializer, so every later access
    /// throws TypeInitializationException.
    /// </summary>
    private static readonly Func<XmlTextAttributeSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<XmlTextAttributeSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly Func<XmlTextAttributeSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<XmlTextAttributeSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this XmlTextAttributeSyntax wrappedInstance, int rawKind)
    {
        return ContainsDirectiveAccessor(wrappedInstance, rawKind);
    }

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this XmlTextAttributeSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
        where TNode : SyntaxNode
    {
        // The delegate for a TNode and TArg pair is built on the first call that uses that pair
        // and is reused after that.
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }

    public static bool IsIncrementallyIdenticalTo(this XmlTextAttributeSyntax wrappedInstance, SyntaxNode other)
    {
        return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }

    /// <summary>
    /// Per-closed-type storage of generic static fields is what keeps a distinct delegate for each
    /// type argument pair. TNode and TArg are handed over as the generic arguments of the method.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<XmlTextAttributeSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<XmlTextAttributeSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
    }
}
