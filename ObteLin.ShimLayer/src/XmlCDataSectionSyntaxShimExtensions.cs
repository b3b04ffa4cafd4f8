/*
 * Forwards three members of XmlCDataSectionSyntax to delegates that AccessorFactory creates from
 * the type and a member name. ContainsDirective and IsIncrementallyIdenticalTo use delegates
 * cached in static readonly fields. FirstAncestorOrSelf uses one delegate per TNode and TArg pair,
 * kept in a nested generic class. Each method is a single call with no checks, so the delegate
 * decides the result and any exception.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class XmlCDataSectionSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(XmlCDataSectionSyntax);
    /// <summary>
    /// The Func type sets the signature that is sought: instance first, then the int raw kind. An
    /// exception from CreateMethod here fails the type initializer, and later access to the class
    /// throws TypeInitializationException.
    /// </summary>
    private static readonly Func<XmlCDataSectionSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<XmlCDataSectionSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly Func<XmlCDataSectionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<XmlCDataSectionSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this XmlCDataSectionSyntax wrappedInstance, int rawKind)
    {
        return ContainsDirectiveAccessor(wrappedInstance, rawKind);
    }

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this XmlCDataSectionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
        where TNode : SyntaxNode
    {
        // Each distinct TNode and TArg pair builds its own delegate on its first call, and later
        // calls with the same pair reuse it.
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }

    public static bool IsIncrementallyIdenticalTo(this XmlCDataSectionSyntax wrappedInstance, SyntaxNode other)
    {
        return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }

    /// <summary>
    /// Generic static fields are stored per closed type, which gives one cached delegate per pair
    /// of type arguments. TNode and TArg are also passed as the generic arguments of the method
    /// that is looked up.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<XmlCDataSectionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<XmlCDataSectionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
    }
}
