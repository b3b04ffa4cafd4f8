/*
 * Exposes members of Roslyn's BaseFieldDeclarationSyntax as extension methods, each forwarding to
 * a delegate that AccessorFactory builds from a delegate type and a member name. The non-generic
 * delegates are created once, in static readonly fields set when the class initializes. The
 * generic FirstAncestorOrSelf instead reads its delegate from a nested generic holder, which keeps
 * a separate one for each TNode/TArg pair. Every wrapper passes its receiver and arguments
 * straight to its delegate and returns the result, so any null handling or exception comes from
 * the delegate.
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
public static class BaseFieldDeclarationSyntaxShimExtensions
{
    /// <summary>
    /// Static initializers run in textual order, so this field must stay above the accessor fields;
    /// declared below them, it would still be null when they pass it to AccessorFactory.
    /// </summary>
    private static readonly Type WrappedType = typeof(BaseFieldDeclarationSyntax);
    /// <summary>
    /// Each accessor's delegate type lists the receiver first, then the member's parameters in
    /// order, then its return type; that signature and the name string must stay in step with the
    /// wrapper that invokes the field.
    /// </summary>
    private static readonly Func<BaseFieldDeclarationSyntax, AttributeListSyntax[], BaseFieldDeclarationSyntax> AddAttributeListsAccessor = AccessorFactory.CreateMethod<Func<BaseFieldDeclarationSyntax, AttributeListSyntax[], BaseFieldDeclarationSyntax>>(WrappedType, "AddAttributeLists");
    private static readonly Func<BaseFieldDeclarationSyntax, VariableDeclaratorSyntax[], BaseFieldDeclarationSyntax> AddDeclarationVariablesAccessor = AccessorFactory.CreateMethod<Func<BaseFieldDeclarationSyntax, VariableDeclaratorSyntax[], BaseFieldDeclarationSyntax>>(WrappedType, "AddDeclarationVariables");
    private static readonly Func<BaseFieldDeclarationSyntax, SyntaxToken[], BaseFieldDeclarationSyntax> AddModifiersAccessor = AccessorFactory.CreateMethod<Func<BaseFieldDeclarationSyntax, SyntaxToken[], BaseFieldDeclarationSyntax>>(WrappedType, "AddModifiers");
    private static readonly Func<BaseFieldDeclarationSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<BaseFieldDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly Func<BaseFieldDeclarationSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<BaseFieldDeclarationSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
    private static readonly Func<BaseFieldDeclarationSyntax, SyntaxList<AttributeListSyntax>, BaseFieldDeclarationSyntax> WithAttributeListsAccessor = AccessorFactory.CreateMethod<Func<BaseFieldDeclarationSyntax, SyntaxList<AttributeListSyntax>, BaseFieldDeclarationSyntax>>(WrappedType, "WithAttributeLists");
    private static readonly Func<BaseFieldDeclarationSyntax, VariableDeclarationSyntax, BaseFieldDeclarationSyntax> WithDeclarationAccessor = AccessorFactory.CreateMethod<Func<BaseFieldDeclarationSyntax, VariableDeclarationSyntax, BaseFieldDeclarationSyntax>>(WrappedType, "WithDeclaration");
    private static readonly Func<BaseFieldDeclarationSyntax, SyntaxTokenList, BaseFieldDeclarationSyntax> WithModifiersAccessor = AccessorFactory.CreateMethod<Func<BaseFieldDeclarationSyntax, SyntaxTokenList, BaseFieldDeclarationSyntax>>(WrappedType, "WithModifiers");
    private static readonly Func<BaseFieldDeclarationSyntax, SyntaxToken, BaseFieldDeclarationSyntax> WithSemicolonTokenAccessor = AccessorFactory.CreateMethod<Func<BaseFieldDeclarationSyntax, SyntaxToken, BaseFieldDeclarationSyntax>>(WrappedType, "WithSemicolonToken");

    /// <summary>
    /// C# binds an extension method only when no applicable instance member exists, so
    /// node.AddAttributeLists(list) reaches this wrapper only if the referenced
    /// BaseFieldDeclarationSyntax lacks such a member. A call with no items forwards an empty
    /// params array.
    /// </summary>
    public static BaseFieldDeclarationSyntax AddAttributeLists(this BaseFieldDeclarationSyntax wrappedInstance, params AttributeListSyntax[] items) =>
        AddAttributeListsAccessor.Invoke(wrappedInstance, items);

    public static BaseFieldDeclarationSyntax AddDeclarationVariables(this BaseFieldDeclarationSyntax wrappedInstance, params VariableDeclaratorSyntax[] items) =>
        AddDeclarationVariablesAccessor.Invoke(wrappedInstance, items);

    public static BaseFieldDeclarationSyntax AddModifiers(this BaseFieldDeclarationSyntax wrappedInstance, params SyntaxToken[] items) =>
        AddModifiersAccessor.Invoke(wrappedInstance, items);

    /// <summary>
    /// rawKind is an int, so a SyntaxKind must be cast first, for example
    /// (int)SyntaxKind.IfDirectiveTrivia; the value is forwarded without any check.
    /// </summary>
    public static bool ContainsDirective(this BaseFieldDeclarationSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);

    /// <summary>
    /// The first call with a given pair, such as TNode = ClassDeclarationSyntax and TArg = string,
    /// initializes that pair's holder and its delegate; later calls with the same pair reuse it.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this BaseFieldDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
        where TNode : SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this BaseFieldDeclarationSyntax wrappedInstance, SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);

    public static BaseFieldDeclarationSyntax WithAttributeLists(this BaseFieldDeclarationSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) =>
        WithAttributeListsAccessor.Invoke(wrappedInstance, attributeLists);

    public static BaseFieldDeclarationSyntax WithDeclaration(this BaseFieldDeclarationSyntax wrappedInstance, VariableDeclarationSyntax declaration) =>
        WithDeclarationAccessor.Invoke(wrappedInstance, declaration);

    public static BaseFieldDeclarationSyntax WithModifiers(this BaseFieldDeclarationSyntax wrappedInstance, SyntaxTokenList modifiers) =>
        WithModifiersAccessor.Invoke(wrappedInstance, modifiers);

    public static BaseFieldDeclarationSyntax WithSemicolonToken(this BaseFieldDeclarationSyntax wrappedInstance, SyntaxToken semicolonToken) =>
        WithSemicolonTokenAccessor.Invoke(wrappedInstance, semicolonToken);

    /// <summary>
    /// A generic static class has one set of static fields per closed type, which gives each
    /// TNode/TArg pair its own cached delegate without a dictionary or locking; the runtime
    /// initializes each closed type once.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
        where TNode : SyntaxNode
    {
        /// <summary>
        /// Unlike the non-generic accessors, this call also passes typeof(TNode) and typeof(TArg)
        /// alongside the name, matching the closed type of the holder.
        /// </summary>
        public static readonly Func<BaseFieldDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<BaseFieldDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
}
}
