/*
 * Gives XmlCrefAttributeSyntax three extension methods, each handing its arguments straight to a
 * delegate that AccessorFactory builds by member name on that type. The two non-generic delegates
 * are created once with the class's static fields. The FirstAncestorOrSelf delegate is created per
 * TNode and TArg combination inside a nested generic class. Nothing is validated here, so null or
 * invalid input behaves however the delegate does.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class XmlCrefAttributeSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(XmlCrefAttributeSyntax);
    /// <summary>
    /// Instance first, then int raw kind, returning bool: this Func shape is what CreateMethod is
    /// asked to match. A throw from it makes the class unusable, because every later access raises
    /// TypeInitializationException.
    /// </summary>
    private static readonly Func<XmlCrefAttributeSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<XmlCrefAttributeSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly Func<XmlCrefAttributeSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<XmlCrefAttributeSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this XmlCrefAttributeSyntax wrappedInstance, int rawKind)
    {
        return ContainsDirectiveAccessor(wrappedInstance, rawKind);
    }

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this XmlCrefAttributeSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
        where TNode : SyntaxNode
    {
        // Looking up the closed store type is what triggers building the delegate for this TNode
        // and TArg pair; for a pair already used, the cached delegate is returned.
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }

    public static bool IsIncrementallyIdenticalTo(this XmlCrefAttributeSyntax wrappedInstance, SyntaxNode other)
    {
        return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }

    /// <summary>
    /// Because static fields of a generic class are kept per closed type, &lt;SyntaxNode, int&gt;
    /// and &lt;XmlNameSyntax, string&gt; get separate delegates. The type array names TNode and
    /// TArg as the generic arguments for the method.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<XmlCrefAttributeSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<XmlCrefAttributeSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
    }
}
