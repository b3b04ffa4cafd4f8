/*
 * Exposes members of ContinueStatementSyntax through delegates that AccessorFactory builds from
 * the type and each member's name string when the class's static fields are initialized. Each
 * public method only forwards its arguments to the matching delegate and returns that delegate's
 * result, so the delegate fields are the class's only state. The two property getters are plain
 * static methods taking the instance, while the other methods are extension methods on
 * ContinueStatementSyntax. FirstAncestorOrSelf keeps its delegate in a nested generic class, so a
 * separate one is built and cached for each pair of type arguments.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class ContinueStatementSyntaxShimExtensions
{
    /// <summary>
    /// Declared before every accessor field because static field initializers run in textual order;
    /// placed lower, it would still be null when the fields below pass it to AccessorFactory.
    /// </summary>
    private static readonly Type WrappedType = typeof(ContinueStatementSyntax);

    /// <summary>
    /// If AccessorFactory throws while building this or any other static delegate here,
    /// initialization of the class fails, and every later use of the class raises
    /// TypeInitializationException.
    /// </summary>
    private static readonly Func<ContinueStatementSyntax, SyntaxList<AttributeListSyntax>> AttributeListsAccessor = AccessorFactory.CreateProperty<Func<ContinueStatementSyntax, SyntaxList<AttributeListSyntax>>>(WrappedType, "AttributeLists");

    /// <summary>
    /// Not an extension method, so callers write get_AttributeLists(node) rather than
    /// node.get_AttributeLists().
    /// </summary>
    public static SyntaxList<AttributeListSyntax> get_AttributeLists(ContinueStatementSyntax wrappedInstance) =>
        AttributeListsAccessor(wrappedInstance);

    private static readonly Func<ContinueStatementSyntax, IdentifierNameSyntax> NameAccessor = AccessorFactory.CreateProperty<Func<ContinueStatementSyntax, IdentifierNameSyntax>>(WrappedType, "Name");

    public static IdentifierNameSyntax get_Name(ContinueStatementSyntax wrappedInstance) =>
        NameAccessor(wrappedInstance);

    private static readonly Func<ContinueStatementSyntax, AttributeListSyntax[], ContinueStatementSyntax> AddAttributeListsAccessor = AccessorFactory.CreateMethod<Func<ContinueStatementSyntax, AttributeListSyntax[], ContinueStatementSyntax>>(WrappedType, "AddAttributeLists");

    /// <summary>
    /// The params array goes to the delegate unchanged; a call with no items passes an empty array.
    /// </summary>
    public static ContinueStatementSyntax AddAttributeLists(this ContinueStatementSyntax wrappedInstance, params AttributeListSyntax[] items) =>
        AddAttributeListsAccessor(wrappedInstance, items);

    private static readonly Func<ContinueStatementSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<ContinueStatementSyntax, int, bool>>(WrappedType, "ContainsDirective");

    public static bool ContainsDirective(this ContinueStatementSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    /// <summary>
    /// Each closed TNode, TArg combination gets its own copy of this static field, so one delegate
    /// is built and cached per combination.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        /// <summary>
        /// typeof(TNode) and typeof(TArg) go to AccessorFactory along with the name, so the
        /// delegate is built for this exact pair of type arguments.
        /// </summary>
        public static readonly Func<ContinueStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<ContinueStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this ContinueStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode
    {
        // Going through the closed nested type picks the delegate cached for this TNode and TArg.
        return ContinueStatementSyntaxShimExtensions.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }

    private static readonly Func<ContinueStatementSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<ContinueStatementSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool IsIncrementallyIdenticalTo(this ContinueStatementSyntax wrappedInstance, SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    /// <summary>
    /// Both Update fields pass the same name "Update"; the delegate type is the only argument that
    /// differs, here with four arguments after the instance, including an IdentifierNameSyntax.
    /// </summary>
    private static readonly Func<ContinueStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, IdentifierNameSyntax, SyntaxToken, ContinueStatementSyntax> UpdateAccessor = AccessorFactory.CreateMethod<Func<ContinueStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, IdentifierNameSyntax, SyntaxToken, ContinueStatementSyntax>>(WrappedType, "Update");

    public static ContinueStatementSyntax Update(this ContinueStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxToken continueKeyword, IdentifierNameSyntax name, SyntaxToken semicolonToken) =>
        UpdateAccessor(wrappedInstance, attributeLists, continueKeyword, name, semicolonToken);

    /// <summary>
    /// Unlike the field above, this delegate takes three arguments after the instance and has no
    /// IdentifierNameSyntax, so it stands for the other Update overload.
    /// </summary>
    private static readonly Func<ContinueStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxToken, ContinueStatementSyntax> UpdateAccessor_Overload2 = AccessorFactory.CreateMethod<Func<ContinueStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxToken, ContinueStatementSyntax>>(WrappedType, "Update");

    public static ContinueStatementSyntax Update(this ContinueStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxToken continueKeyword, SyntaxToken semicolonToken) =>
        UpdateAccessor_Overload2(wrappedInstance, attributeLists, continueKeyword, semicolonToken);

    private static readonly Func<ContinueStatementSyntax, SyntaxList<AttributeListSyntax>, ContinueStatementSyntax> WithAttributeListsAccessor = AccessorFactory.CreateMethod<Func<ContinueStatementSyntax, SyntaxList<AttributeListSyntax>, ContinueStatementSyntax>>(WrappedType, "WithAttributeLists");

    public static ContinueStatementSyntax WithAttributeLists(this ContinueStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) =>
        WithAttributeListsAccessor(wrappedInstance, attributeLists);

    private static readonly Func<ContinueStatementSyntax, IdentifierNameSyntax, ContinueStatementSyntax> WithNameAccessor = AccessorFactory.CreateMethod<Func<ContinueStatementSyntax, IdentifierNameSyntax, ContinueStatementSyntax>>(WrappedType, "WithName");

    public static ContinueStatementSyntax WithName(this ContinueStatementSyntax wrappedInstance, IdentifierNameSyntax name) =>
        WithNameAccessor(wrappedInstance, name);
}
