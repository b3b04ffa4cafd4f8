/*
 * Adds extension methods to Roslyn's AccessorDeclarationSyntax, each forwarding its arguments
 * unchanged to a delegate built once by AccessorFactory from the wrapped type and a member name.
 * The delegates sit in static readonly fields, so they are created together the first time the
 * class is used, and every call afterwards is a single delegate invocation. If a factory call
 * throws during that setup, the runtime reports it as a TypeInitializationException on each later
 * use of the class. The one generic member keeps its delegates in a nested generic class, which
 * holds one delegate per pair of type arguments.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer;
using ObteLin.ShimLayer.Common;
using System;

namespace ObteLin.ShimLayer;
public static class AccessorDeclarationSyntaxShimExtensions
{
    /// <summary>
    /// Every factory call below looks members up on this type. Static field initializers run in
    /// textual order, so this field must stay above them or they would read null.
    /// </summary>
    private static readonly Type WrappedType = typeof(AccessorDeclarationSyntax);
    /// <summary>
    /// ExpressionBody is bound with CreateProperty, unlike the members below, which use
    /// CreateMethod. In each delegate, the first parameter receives the instance the member is
    /// invoked on.
    /// </summary>
    private static readonly Func<AccessorDeclarationSyntax, ArrowExpressionClauseSyntax> ExpressionBodyAccessor = AccessorFactory.CreateProperty<Func<AccessorDeclarationSyntax, ArrowExpressionClauseSyntax>>(WrappedType, "ExpressionBody");
    private static readonly Func<AccessorDeclarationSyntax, AttributeListSyntax[], AccessorDeclarationSyntax> AddBodyAttributeListsAccessor = AccessorFactory.CreateMethod<Func<AccessorDeclarationSyntax, AttributeListSyntax[], AccessorDeclarationSyntax>>(WrappedType, "AddBodyAttributeLists");
    private static readonly Func<AccessorDeclarationSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<AccessorDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly Func<AccessorDeclarationSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<AccessorDeclarationSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
    /// <summary>
    /// The delegate's parameters after the instance must keep the order of the extension method
    /// below: attribute lists, modifiers, keyword, body, expression body, semicolon.
    /// </summary>
    private static readonly Func<AccessorDeclarationSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, BlockSyntax, ArrowExpressionClauseSyntax, SyntaxToken, AccessorDeclarationSyntax> UpdateAccessor = AccessorFactory.CreateMethod<Func<AccessorDeclarationSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, BlockSyntax, ArrowExpressionClauseSyntax, SyntaxToken, AccessorDeclarationSyntax>>(WrappedType, "Update");
    private static readonly Func<AccessorDeclarationSyntax, ArrowExpressionClauseSyntax, AccessorDeclarationSyntax> WithExpressionBodyAccessor = AccessorFactory.CreateMethod<Func<AccessorDeclarationSyntax, ArrowExpressionClauseSyntax, AccessorDeclarationSyntax>>(WrappedType, "WithExpressionBody");

    /// <summary>
    /// This lacks the this modifier, so it is called as a plain static method with the node as its
    /// argument rather than in extension syntax.
    /// </summary>
    public static ArrowExpressionClauseSyntax get_ExpressionBody(AccessorDeclarationSyntax wrappedInstance) =>
            ExpressionBodyAccessor(wrappedInstance);

    public static AccessorDeclarationSyntax AddBodyAttributeLists(this AccessorDeclarationSyntax wrappedInstance, params AttributeListSyntax[] items) =>
            AddBodyAttributeListsAccessor(wrappedInstance, items);

    public static bool ContainsDirective(this AccessorDeclarationSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

    /// <summary>
    /// A non-generic static field cannot have a delegate type built from TNode and TArg, so the
    /// call goes through the nested store closed over those two types.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this AccessorDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
        where TNode : SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this AccessorDeclarationSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    public static AccessorDeclarationSyntax Update(this AccessorDeclarationSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, SyntaxToken keyword, BlockSyntax body, ArrowExpressionClauseSyntax expressionBody, SyntaxToken semicolonToken) =>
            UpdateAccessor(wrappedInstance, attributeLists, modifiers, keyword, body, expressionBody, semicolonToken);

    public static AccessorDeclarationSyntax WithExpressionBody(this AccessorDeclarationSyntax wrappedInstance, ArrowExpressionClauseSyntax expressionBody) =>
            WithExpressionBodyAccessor(wrappedInstance, expressionBody);

    /// <summary>
    /// The runtime gives each closed pair of type arguments its own copy of this class, so the
    /// delegate for, say, TNode = BlockSyntax and TArg = int is created on the first call with that
    /// pair and reused on later calls.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
        where TNode : SyntaxNode
    {
        /// <summary>
        /// The extra Type array passes the two type arguments to the factory along with the member
        /// name.
        /// </summary>
        public static readonly Func<AccessorDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<AccessorDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[] { typeof(TNode), typeof(TArg) });
    }
}
