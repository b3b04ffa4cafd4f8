/*
 * Exposes members of Roslyn's BaseMethodDeclarationSyntax through extensions, each forwarding to a
 * delegate that AccessorFactory builds from a delegate type and a member name. Most are extension
 * methods, but ExpressionBody is an extension property, declared in an extension block and backed
 * by a CreateProperty delegate instead of CreateMethod. Non-generic delegates sit in static
 * readonly fields set once when the class initializes. FirstAncestorOrSelf gets a delegate per
 * TNode/TArg pair from a nested generic holder. Each wrapper hands its receiver and arguments to
 * its delegate unchanged and returns the result, so behaviour on null or bad input is the
 * delegate's.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
[SuppressMessage("MicrosoftCodeAnalysisCorrectness", "RS1024", Justification = "Reviewed.")]
[SuppressMessage("Lorberio Code Smell", "S1118:Utility classes should not have public constructors", Justification = "Reviewed. Generated code.")]
[SuppressMessage("Major Bug", "S2325:Methods and properties that don't access instance data should be static", Justification = "Reviewed. Generated code.")]
public static class BaseMethodDeclarationSyntaxShimExtensions
{
    /// <summary>
    /// Static initializers run in textual order, so this must stay above every accessor field;
    /// placed later, it would be null when they read it.
    /// </summary>
    private static readonly Type WrappedType = typeof(BaseMethodDeclarationSyntax);
    /// <summary>
    /// This is the only accessor built with CreateProperty: its delegate takes just the node and
    /// returns the clause. Replacing the clause goes through WithExpressionBodyAccessor instead.
    /// </summary>
    private static readonly Func<BaseMethodDeclarationSyntax, ArrowExpressionClauseSyntax> ExpressionBodyAccessor = AccessorFactory.CreateProperty<Func<BaseMethodDeclarationSyntax, ArrowExpressionClauseSyntax>>(WrappedType, "ExpressionBody");
    /// <summary>
    /// Each delegate type lists the receiver, then the member's parameters in order, then the
    /// return type; keep it and the name string in step with the wrapper that invokes it.
    /// </summary>
    private static readonly Func<BaseMethodDeclarationSyntax, AttributeListSyntax[], BaseMethodDeclarationSyntax> AddAttributeListsAccessor = AccessorFactory.CreateMethod<Func<BaseMethodDeclarationSyntax, AttributeListSyntax[], BaseMethodDeclarationSyntax>>(WrappedType, "AddAttributeLists");
    private static readonly Func<BaseMethodDeclarationSyntax, AttributeListSyntax[], BaseMethodDeclarationSyntax> AddBodyAttributeListsAccessor = AccessorFactory.CreateMethod<Func<BaseMethodDeclarationSyntax, AttributeListSyntax[], BaseMethodDeclarationSyntax>>(WrappedType, "AddBodyAttributeLists");
    private static readonly Func<BaseMethodDeclarationSyntax, StatementSyntax[], BaseMethodDeclarationSyntax> AddBodyStatementsAccessor = AccessorFactory.CreateMethod<Func<BaseMethodDeclarationSyntax, StatementSyntax[], BaseMethodDeclarationSyntax>>(WrappedType, "AddBodyStatements");
    private static readonly Func<BaseMethodDeclarationSyntax, SyntaxToken[], BaseMethodDeclarationSyntax> AddModifiersAccessor = AccessorFactory.CreateMethod<Func<BaseMethodDeclarationSyntax, SyntaxToken[], BaseMethodDeclarationSyntax>>(WrappedType, "AddModifiers");
    private static readonly Func<BaseMethodDeclarationSyntax, ParameterSyntax[], BaseMethodDeclarationSyntax> AddParameterListParametersAccessor = AccessorFactory.CreateMethod<Func<BaseMethodDeclarationSyntax, ParameterSyntax[], BaseMethodDeclarationSyntax>>(WrappedType, "AddParameterListParameters");
    private static readonly Func<BaseMethodDeclarationSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<BaseMethodDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly Func<BaseMethodDeclarationSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<BaseMethodDeclarationSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
    private static readonly Func<BaseMethodDeclarationSyntax, SyntaxList<AttributeListSyntax>, BaseMethodDeclarationSyntax> WithAttributeListsAccessor = AccessorFactory.CreateMethod<Func<BaseMethodDeclarationSyntax, SyntaxList<AttributeListSyntax>, BaseMethodDeclarationSyntax>>(WrappedType, "WithAttributeLists");
    private static readonly Func<BaseMethodDeclarationSyntax, BlockSyntax, BaseMethodDeclarationSyntax> WithBodyAccessor = AccessorFactory.CreateMethod<Func<BaseMethodDeclarationSyntax, BlockSyntax, BaseMethodDeclarationSyntax>>(WrappedType, "WithBody");
    private static readonly Func<BaseMethodDeclarationSyntax, ArrowExpressionClauseSyntax, BaseMethodDeclarationSyntax> WithExpressionBodyAccessor = AccessorFactory.CreateMethod<Func<BaseMethodDeclarationSyntax, ArrowExpressionClauseSyntax, BaseMethodDeclarationSyntax>>(WrappedType, "WithExpressionBody");
    private static readonly Func<BaseMethodDeclarationSyntax, SyntaxTokenList, BaseMethodDeclarationSyntax> WithModifiersAccessor = AccessorFactory.CreateMethod<Func<BaseMethodDeclarationSyntax, SyntaxTokenList, BaseMethodDeclarationSyntax>>(WrappedType, "WithModifiers");
    private static readonly Func<BaseMethodDeclarationSyntax, ParameterListSyntax, BaseMethodDeclarationSyntax> WithParameterListAccessor = AccessorFactory.CreateMethod<Func<BaseMethodDeclarationSyntax, ParameterListSyntax, BaseMethodDeclarationSyntax>>(WrappedType, "WithParameterList");
    private static readonly Func<BaseMethodDeclarationSyntax, SyntaxToken, BaseMethodDeclarationSyntax> WithSemicolonTokenAccessor = AccessorFactory.CreateMethod<Func<BaseMethodDeclarationSyntax, SyntaxToken, BaseMethodDeclarationSyntax>>(WrappedType, "WithSemicolonToken");

    /// <summary>
    /// An extension block names the receiver once for all members inside it. It is what lets
    /// ExpressionBody be a property, so callers write node.ExpressionBody rather than calling a
    /// method.
    /// </summary>
    extension(BaseMethodDeclarationSyntax wrappedInstance)
    {
        // Every read invokes the delegate again; nothing is cached per node.
        public ArrowExpressionClauseSyntax ExpressionBody =>
            ExpressionBodyAccessor.Invoke(wrappedInstance);
    }

    /// <summary>
    /// C# considers extension methods only when no applicable instance member exists, so a call
    /// like node.AddAttributeLists(list) lands here only if the referenced
    /// BaseMethodDeclarationSyntax has no such member. Calling with no items forwards an empty
    /// array.
    /// </summary>
    public static BaseMethodDeclarationSyntax AddAttributeLists(this BaseMethodDeclarationSyntax wrappedInstance, params AttributeListSyntax[] items) =>
        AddAttributeListsAccessor.Invoke(wrappedInstance, items);

    /// <summary>
    /// The two AddBody wrappers and WithBody each have their own accessor. None of them checks here
    /// whether the node currently has a block body; that case is left to the delegate.
    /// </summary>
    public static BaseMethodDeclarationSyntax AddBodyAttributeLists(this BaseMethodDeclarationSyntax wrappedInstance, params AttributeListSyntax[] items) =>
        AddBodyAttributeListsAccessor.Invoke(wrappedInstance, items);

    public static BaseMethodDeclarationSyntax AddBodyStatements(this BaseMethodDeclarationSyntax wrappedInstance, params StatementSyntax[] items) =>
        AddBodyStatementsAccessor.Invoke(wrappedInstance, items);

    public static BaseMethodDeclarationSyntax AddModifiers(this BaseMethodDeclarationSyntax wrappedInstance, params SyntaxToken[] items) =>
        AddModifiersAccessor.Invoke(wrappedInstance, items);

    public static BaseMethodDeclarationSyntax AddParameterListParameters(this BaseMethodDeclarationSyntax wrappedInstance, params ParameterSyntax[] items) =>
        AddParameterListParametersAccessor.Invoke(wrappedInstance, items);

    /// <summary>
    /// rawKind is an int, so a SyntaxKind needs a cast, for example
    /// (int)SyntaxKind.IfDirectiveTrivia; it is forwarded without a check.
    /// </summary>
    public static bool ContainsDirective(this BaseMethodDeclarationSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);

    /// <summary>
    /// The first call with a new pair, say TNode = MethodDeclarationSyntax and TArg = int,
    /// initializes that pair's holder and creates its delegate; later calls with that pair reuse
    /// it.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this BaseMethodDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
        where TNode : SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this BaseMethodDeclarationSyntax wrappedInstance, SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);

    public static BaseMethodDeclarationSyntax WithAttributeLists(this BaseMethodDeclarationSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) =>
        WithAttributeListsAccessor.Invoke(wrappedInstance, attributeLists);

    /// <summary>
    /// Only the block is forwarded. Any existing expression body is not touched by this wrapper, so
    /// whether it survives depends on the delegate, and callers wanting a single body kind must
    /// handle the other themselves.
    /// </summary>
    public static BaseMethodDeclarationSyntax WithBody(this BaseMethodDeclarationSyntax wrappedInstance, BlockSyntax body) =>
        WithBodyAccessor.Invoke(wrappedInstance, body);

    public static BaseMethodDeclarationSyntax WithExpressionBody(this BaseMethodDeclarationSyntax wrappedInstance, ArrowExpressionClauseSyntax expressionBody) =>
        WithExpressionBodyAccessor.Invoke(wrappedInstance, expressionBody);

    public static BaseMethodDeclarationSyntax WithModifiers(this BaseMethodDeclarationSyntax wrappedInstance, SyntaxTokenList modifiers) =>
        WithModifiersAccessor.Invoke(wrappedInstance, modifiers);

    public static BaseMethodDeclarationSyntax WithParameterList(this BaseMethodDeclarationSyntax wrappedInstance, ParameterListSyntax parameterList) =>
        WithParameterListAccessor.Invoke(wrappedInstance, parameterList);

    /// <summary>
    /// The token is forwarded as given; no check that it is a semicolon happens here.
    /// </summary>
    public static BaseMethodDeclarationSyntax WithSemicolonToken(this BaseMethodDeclarationSyntax wrappedInstance, SyntaxToken semicolonToken) =>
        WithSemicolonTokenAccessor.Invoke(wrappedInstance, semicolonToken);

    /// <summary>
    /// Each closed form of this generic class has its own static field, giving a per-type-argument
    /// cache that the runtime initializes once, with no dictionary or lock.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
        where TNode : SyntaxNode
    {
        /// <summary>
        /// Along with the name, this passes typeof(TNode) and typeof(TArg) of the current closed
        /// holder, which the non-generic accessors never supply.
        /// </summary>
        public static readonly Func<BaseMethodDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<BaseMethodDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
}
}
