/*
 * Exposes six members of XmlAttributeSyntax as extension methods. Each one forwards to a delegate
 * that AccessorFactory builds from the wrapped type and a member name string. The non-generic
 * delegates sit in static readonly fields, so they are built once when the class is initialized
 * and then shared by every call. The generic FirstAncestorOrSelf delegate lives in a nested
 * generic class, so a separate one is built for each TNode and TArg pair. No method adds logic of
 * its own, so results, null handling and exceptions all come from the delegates.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class XmlAttributeSyntaxShimExtensions
{
    /// <summary>
    /// Every accessor below, including the nested generic store, looks up its member on this one
    /// type, so changing it redirects all of them at once.
    /// </summary>
    private static readonly Type WrappedType = typeof(XmlAttributeSyntax);
    /// <summary>
    /// The Func type fixes the signature that is looked up: the instance first, then the int raw
    /// kind, returning bool. If CreateMethod throws in any of these initializers, the type
    /// initializer fails and every later use of this class throws TypeInitializationException.
    /// </summary>
    private static readonly Func<XmlAttributeSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<XmlAttributeSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly Func<XmlAttributeSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<XmlAttributeSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
    /// <summary>
    /// The With accessors return XmlAttributeSyntax, so the extension methods can be chained. The
    /// instance and token are passed on as given, and the result is whatever the delegate returns.
    /// </summary>
    private static readonly Func<XmlAttributeSyntax, SyntaxToken, XmlAttributeSyntax> WithEndQuoteTokenAccessor = AccessorFactory.CreateMethod<Func<XmlAttributeSyntax, SyntaxToken, XmlAttributeSyntax>>(WrappedType, "WithEndQuoteToken");
    private static readonly Func<XmlAttributeSyntax, SyntaxToken, XmlAttributeSyntax> WithEqualsTokenAccessor = AccessorFactory.CreateMethod<Func<XmlAttributeSyntax, SyntaxToken, XmlAttributeSyntax>>(WrappedType, "WithEqualsToken");
    private static readonly Func<XmlAttributeSyntax, XmlNameSyntax, XmlAttributeSyntax> WithNameAccessor = AccessorFactory.CreateMethod<Func<XmlAttributeSyntax, XmlNameSyntax, XmlAttributeSyntax>>(WrappedType, "WithName");
    private static readonly Func<XmlAttributeSyntax, SyntaxToken, XmlAttributeSyntax> WithStartQuoteTokenAccessor = AccessorFactory.CreateMethod<Func<XmlAttributeSyntax, SyntaxToken, XmlAttributeSyntax>>(WrappedType, "WithStartQuoteToken");

    public static bool ContainsDirective(this XmlAttributeSyntax wrappedInstance, int rawKind)
    {
        return ContainsDirectiveAccessor(wrappedInstance, rawKind);
    }

    /// <summary>
    /// A generic delegate cannot be stored in a plain field of this non-generic class, so the call
    /// goes through the nested store closed over TNode and TArg. The first call with a new pair
    /// builds that pair's delegate.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this XmlAttributeSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
        where TNode : SyntaxNode
    {
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }

    public static bool IsIncrementallyIdenticalTo(this XmlAttributeSyntax wrappedInstance, SyntaxNode other)
    {
        return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }

    public static XmlAttributeSyntax WithEndQuoteToken(this XmlAttributeSyntax wrappedInstance, SyntaxToken endQuoteToken)
    {
        return WithEndQuoteTokenAccessor(wrappedInstance, endQuoteToken);
    }

    public static XmlAttributeSyntax WithEqualsToken(this XmlAttributeSyntax wrappedInstance, SyntaxToken equalsToken)
    {
        return WithEqualsTokenAccessor(wrappedInstance, equalsToken);
    }

    public static XmlAttributeSyntax WithName(this XmlAttributeSyntax wrappedInstance, XmlNameSyntax name)
    {
        return WithNameAccessor(wrappedInstance, name);
    }

    public static XmlAttributeSyntax WithStartQuoteToken(this XmlAttributeSyntax wrappedInstance, SyntaxToken startQuoteToken)
    {
        return WithStartQuoteTokenAccessor(wrappedInstance, startQuoteToken);
    }

    /// <summary>
    /// Static fields of a generic class exist once per closed type.
    /// FirstAncestorOrSelfAccessor_GenericStore&lt;SyntaxNode, int&gt; and &lt;XmlNameSyntax,
    /// string&gt; therefore each hold their own delegate, created on first access and reused after
    /// that. The type array supplies TNode and TArg as the generic arguments of the method that is
    /// looked up.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<XmlAttributeSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<XmlAttributeSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
    }
}
