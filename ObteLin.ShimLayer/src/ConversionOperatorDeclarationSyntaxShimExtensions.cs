/*
 * Exposes members of ConversionOperatorDeclarationSyntax through delegates that AccessorFactory
 * builds from the type and a member name string as the class's static fields are initialized. Each
 * public method passes its arguments straight to one delegate and returns whatever that delegate
 * returns. The get_ methods are ordinary static methods taking the instance, and the rest extend
 * the syntax type. FirstAncestorOrSelf reads its delegate from a nested generic class, which holds
 * a separate delegate for each pair of type arguments. Both Update methods use the same member
 * name and differ only in their delegate type.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class ConversionOperatorDeclarationSyntaxShimExtensions
{
    /// <summary>
    /// Must stay above the accessor fields: static initializers run top to bottom, and each
    /// accessor below reads this field while it is being built.
    /// </summary>
    private static readonly Type WrappedType = typeof(ConversionOperatorDeclarationSyntax);

    /// <summary>
    /// An exception from AccessorFactory here or in any other field initializer fails the class's
    /// initialization, so each later call into the class throws TypeInitializationException.
    /// </summary>
    private static readonly Func<ConversionOperatorDeclarationSyntax, SyntaxToken> CheckedKeywordAccessor = AccessorFactory.CreateProperty<Func<ConversionOperatorDeclarationSyntax, SyntaxToken>>(WrappedType, "CheckedKeyword");

    /// <summary>
    /// Not an extension method; call it as get_CheckedKeyword(node), passing the node explicitly.
    /// </summary>
    public static SyntaxToken get_CheckedKeyword(ConversionOperatorDeclarationSyntax wrappedInstance) =>
        CheckedKeywordAccessor(wrappedInstance);

    private static readonly Func<ConversionOperatorDeclarationSyntax, ExplicitInterfaceSpecifierSyntax> ExplicitInterfaceSpecifierAccessor = AccessorFactory.CreateProperty<Func<ConversionOperatorDeclarationSyntax, ExplicitInterfaceSpecifierSyntax>>(WrappedType, "ExplicitInterfaceSpecifier");

    public static ExplicitInterfaceSpecifierSyntax get_ExplicitInterfaceSpecifier(ConversionOperatorDeclarationSyntax wrappedInstance) =>
        ExplicitInterfaceSpecifierAccessor(wrappedInstance);

    private static readonly Func<ConversionOperatorDeclarationSyntax, AttributeListSyntax[], ConversionOperatorDeclarationSyntax> AddBodyAttributeListsAccessor = AccessorFactory.CreateMethod<Func<ConversionOperatorDeclarationSyntax, AttributeListSyntax[], ConversionOperatorDeclarationSyntax>>(WrappedType, "AddBodyAttributeLists");

    /// <summary>
    /// The items array is handed to the delegate as is; with no items the compiler supplies an
    /// empty array.
    /// </summary>
    public static ConversionOperatorDeclarationSyntax AddBodyAttributeLists(this ConversionOperatorDeclarationSyntax wrappedInstance, params AttributeListSyntax[] items) =>
        AddBodyAttributeListsAccessor(wrappedInstance, items);

    private static readonly Func<ConversionOperatorDeclarationSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<ConversionOperatorDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective");

    public static bool ContainsDirective(this ConversionOperatorDeclarationSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    /// <summary>
    /// Being generic, this nested class has its own static field for each closed TNode, TArg pair,
    /// so the delegate is built and cached per pair.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        /// <summary>
        /// The type arguments are passed after the name so that AccessorFactory receives the
        /// concrete TNode and TArg for this pair.
        /// </summary>
        public static readonly Func<ConversionOperatorDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<ConversionOperatorDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this ConversionOperatorDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode
    {
        // Selecting the nested type closed over TNode and TArg picks the delegate built for that
        // pair.
        return ConversionOperatorDeclarationSyntaxShimExtensions.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }

    private static readonly Func<ConversionOperatorDeclarationSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<ConversionOperatorDeclarationSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool IsIncrementallyIdenticalTo(this ConversionOperatorDeclarationSyntax wrappedInstance, SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    /// <summary>
    /// Ten arguments follow the instance; the delegate's parameter order fixes the order in which
    /// the wrapper below must pass them.
    /// </summary>
    private static readonly Func<ConversionOperatorDeclarationSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, ExplicitInterfaceSpecifierSyntax, SyntaxToken, TypeSyntax, ParameterListSyntax, BlockSyntax, ArrowExpressionClauseSyntax, SyntaxToken, ConversionOperatorDeclarationSyntax> UpdateAccessor = AccessorFactory.CreateMethod<Func<ConversionOperatorDeclarationSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, ExplicitInterfaceSpecifierSyntax, SyntaxToken, TypeSyntax, ParameterListSyntax, BlockSyntax, ArrowExpressionClauseSyntax, SyntaxToken, ConversionOperatorDeclarationSyntax>>(WrappedType, "Update");

    public static ConversionOperatorDeclarationSyntax Update(this ConversionOperatorDeclarationSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, SyntaxToken implicitOrExplicitKeyword, ExplicitInterfaceSpecifierSyntax explicitInterfaceSpecifier, SyntaxToken operatorKeyword, TypeSyntax type, ParameterListSyntax parameterList, BlockSyntax body, ArrowExpressionClauseSyntax expressionBody, SyntaxToken semicolonToken) =>
        UpdateAccessor(wrappedInstance, attributeLists, modifiers, implicitOrExplicitKeyword, explicitInterfaceSpecifier, operatorKeyword, type, parameterList, body, expressionBody, semicolonToken);

    /// <summary>
    /// Same name as the field above; only the delegate type differs, adding an eleventh
    /// SyntaxToken, checkedKeyword, between operatorKeyword and type.
    /// </summary>
    private static readonly Func<ConversionOperatorDeclarationSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, ExplicitInterfaceSpecifierSyntax, SyntaxToken, SyntaxToken, TypeSyntax, ParameterListSyntax, BlockSyntax, ArrowExpressionClauseSyntax, SyntaxToken, ConversionOperatorDeclarationSyntax> UpdateAccessor_Overload2 = AccessorFactory.CreateMethod<Func<ConversionOperatorDeclarationSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, ExplicitInterfaceSpecifierSyntax, SyntaxToken, SyntaxToken, TypeSyntax, ParameterListSyntax, BlockSyntax, ArrowExpressionClauseSyntax, SyntaxToken, ConversionOperatorDeclarationSyntax>>(WrappedType, "Update");

    /// <summary>
    /// Arguments are forwarded in the same order the delegate declares them, so checkedKeyword sits
    /// after operatorKeyword and before type.
    /// </summary>
    public static ConversionOperatorDeclarationSyntax Update(this ConversionOperatorDeclarationSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, SyntaxToken implicitOrExplicitKeyword, ExplicitInterfaceSpecifierSyntax explicitInterfaceSpecifier, SyntaxToken operatorKeyword, SyntaxToken checkedKeyword, TypeSyntax type, ParameterListSyntax parameterList, BlockSyntax body, ArrowExpressionClauseSyntax expressionBody, SyntaxToken semicolonToken) =>
        UpdateAccessor_Overload2(wrappedInstance, attributeLists, modifiers, implicitOrExplicitKeyword, explicitInterfaceSpecifier, operatorKeyword, checkedKeyword, type, parameterList, body, expressionBody, semicolonToken);

    private static readonly Func<ConversionOperatorDeclarationSyntax, SyntaxToken, ConversionOperatorDeclarationSyntax> WithCheckedKeywordAccessor = AccessorFactory.CreateMethod<Func<ConversionOperatorDeclarationSyntax, SyntaxToken, ConversionOperatorDeclarationSyntax>>(WrappedType, "WithCheckedKeyword");

    /// <summary>
    /// Returns whatever node the delegate returns; the instance passed in is only an argument to
    /// the delegate.
    /// </summary>
    public static ConversionOperatorDeclarationSyntax WithCheckedKeyword(this ConversionOperatorDeclarationSyntax wrappedInstance, SyntaxToken checkedKeyword) =>
        WithCheckedKeywordAccessor(wrappedInstance, checkedKeyword);

    private static readonly Func<ConversionOperatorDeclarationSyntax, ExplicitInterfaceSpecifierSyntax, ConversionOperatorDeclarationSyntax> WithExplicitInterfaceSpecifierAccessor = AccessorFactory.CreateMethod<Func<ConversionOperatorDeclarationSyntax, ExplicitInterfaceSpecifierSyntax, ConversionOperatorDeclarationSyntax>>(WrappedType, "WithExplicitInterfaceSpecifier");

    public static ConversionOperatorDeclarationSyntax WithExplicitInterfaceSpecifier(this ConversionOperatorDeclarationSyntax wrappedInstance, ExplicitInterfaceSpecifierSyntax explicitInterfaceSpecifier) =>
        WithExplicitInterfaceSpecifierAccessor(wrappedInstance, explicitInterfaceSpecifier);
}
