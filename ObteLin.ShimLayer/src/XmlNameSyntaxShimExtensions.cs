/*
 * Adds three extension methods to XmlNameSyntax that forward to delegates AccessorFactory creates
 * by member name. The ContainsDirective and IsIncrementallyIdenticalTo delegates are cached in
 * static readonly fields. The FirstAncestorOrSelf delegate is cached per TNode and TArg pair in a
 * nested generic class. Results, null behaviour and exceptions all come from those delegates,
 * since the methods do nothing else.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class XmlNameSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(XmlNameSyntax);
    /// <summary>
    /// The signature CreateMethod must match comes from this Func type: instance, int raw kind,
    /// bool result. A failure here surfaces as TypeInitializationException on every use of the
    /// class.
    /// </summary>
    private static readonly Func<XmlNameSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<XmlNameSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly Func<XmlNameSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<XmlNameSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this XmlNameSyntax wrappedInstance, int rawKind)
    {
        return ContainsDirectiveAccessor(wrappedInstance, rawKind);
    }

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this XmlNameSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
        where TNode : SyntaxNode
    {
        // The first call for a given TNode and TArg pair builds its delegate through the nested
        // store; repeat calls with that pair reuse it.
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }

    public static bool IsIncrementallyIdenticalTo(this XmlNameSyntax wrappedInstance, SyntaxNode other)
    {
        return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }

    /// <summary>
    /// Static fields of generic classes are per closed type, so every type argument pair holds a
    /// separate delegate. The type array supplies TNode and TArg as the method's generic arguments.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<XmlNameSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<XmlNameSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
    }
}
