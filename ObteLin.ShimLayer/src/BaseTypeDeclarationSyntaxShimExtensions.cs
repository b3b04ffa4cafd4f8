/*
 * Exposes members of Roslyn's BaseTypeDeclarationSyntax as extension methods that forward through
 * delegates instead of calling the members directly. Each member pairs a static readonly delegate
 * field with a one-line public method that passes the receiver and arguments straight into it. The
 * field is built once by AccessorFactory.CreateMethod from the wrapped type, the member name and a
 * type-argument list. The non-generic delegates are all created together when the class is first
 * initialized, while the one generic member keeps its delegates in a nested generic class, one per
 * TNode/TArg pair on first use. No wrapper adds checks or alters results; whatever a delegate
 * returns or throws reaches the caller unchanged.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// C# overload resolution prefers an instance method over an extension method with a matching
/// signature, so a call site reaches these wrappers only when the compiled-against type has no
/// matching instance member.
/// </summary>
public static class BaseTypeDeclarationSyntaxShimExtensions
{
    /// <summary>
    /// Must stay declared above every accessor field: static field initializers run in textual
    /// order, so moving this lower would hand the factory a null type during initialization.
    /// </summary>
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax);

    /// <summary>
    /// The delegate's first slot is the receiver and the rest mirror the target's parameters, here
    /// the attribute-list array, returning a node. Type.EmptyTypes is the type-argument list for a
    /// non-generic target; compare the two typeof arguments in the generic store below.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[],
            Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax> AddAttributeListsAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax>>(WrappedType, "AddAttributeLists", Type.EmptyTypes);

    /// <summary>
    /// With no items, params binds an empty array, so the call still reaches the delegate. The
    /// receiver variable is never reassigned, so callers must keep the returned node.
    /// </summary>
    public static Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax AddAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax wrappedInstance,
        params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items) =>
        AddAttributeListsAccessor.Invoke(wrappedInstance, items);

    /// <summary>
    /// Same shape as the attribute-list accessor with BaseTypeSyntax elements. If any one factory
    /// call in these initializers throws, the class fails to initialize and every member here, not
    /// only this one, then throws TypeInitializationException.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax[],
            Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax> AddBaseListTypesAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax>>(WrappedType, "AddBaseListTypes", Type.EmptyTypes);

    /// <summary>
    /// For example, AddBaseListTypes(node, a, b) packs a and b into a two-element array in that
    /// order and hands it to the delegate as is.
    /// </summary>
    public static Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax AddBaseListTypes(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax wrappedInstance,
        params Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax[] items) =>
        AddBaseListTypesAccessor.Invoke(wrappedInstance, items);

    /// <summary>
    /// Takes an array of SyntaxToken values, not the SyntaxTokenList that WithModifiers takes
    /// further down, so the two accessors have different delegate types and are not
    /// interchangeable.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxToken[],
            Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax> AddModifiersAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxToken[], Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax>>(WrappedType, "AddModifiers", Type.EmptyTypes);

    public static Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax AddModifiers(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax wrappedInstance,
        params Microsoft.CodeAnalysis.SyntaxToken[] items) =>
        AddModifiersAccessor.Invoke(wrappedInstance, items);

    /// <summary>
    /// The int slot carries a raw kind number rather than an enum, so a caller holding an enum kind
    /// must cast it to int first; the result is a plain bool, not a node.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, int, bool> ContainsDirectiveAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective", Type.EmptyTypes);

    public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax wrappedInstance,
        int rawKind) =>
        ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);

    /// <summary>
    /// Static fields of a generic class exist separately for each closed type, so each TNode/TArg
    /// pair gets its own delegate, built the first time that pair is used. A failure for one pair
    /// leaves other pairs and the outer class usable.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        /// <summary>
        /// The delegate takes three arguments after the instance: the predicate, its argument, and
        /// the trivia flag, in that order. The slot order must match the target method's
        /// parameters, or binding fails.
        /// </summary>
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
          ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }

    /// <summary>
    /// Forwards to the store for the TNode and TArg inferred at the call site; calling with
    /// ClassDeclarationSyntax and string, then with ClassDeclarationSyntax and int, builds two
    /// separate delegates. The TNode constraint repeats the store's own, which the compiler
    /// requires before the store can be named.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax wrappedInstance,
            Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    /// <summary>
    /// The comparison slot is typed as the base SyntaxNode, so a node of any kind can be passed as
    /// other, not only a type declaration.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Type.EmptyTypes);

    public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax wrappedInstance,
        Microsoft.CodeAnalysis.SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);

    /// <summary>
    /// SyntaxList is a struct, so this slot can receive an empty default list but never null.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>,
            Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax> WithAttributeListsAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax>>(WrappedType, "WithAttributeLists", Type.EmptyTypes);

    /// <summary>
    /// Takes the whole list as one value, where AddAttributeLists above takes individual lists
    /// through params.
    /// </summary>
    public static Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax WithAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax wrappedInstance,
        Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists) =>
        WithAttributeListsAccessor.Invoke(wrappedInstance, attributeLists);

    /// <summary>
    /// BaseListSyntax is a reference type, so a null base list passes through the wrapper
    /// untouched; how it is handled is decided by the target member.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax,
            Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax> WithBaseListAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax>>(WrappedType, "WithBaseList", Type.EmptyTypes);

    public static Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax WithBaseList(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax wrappedInstance,
        Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax baseList) =>
        WithBaseListAccessor.Invoke(wrappedInstance, baseList);

    /// <summary>
    /// This and the identifier, open-brace and semicolon accessors share one delegate type, so
    /// swapping their name strings would still compile and silently route calls to a different
    /// member.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxToken,
            Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax> WithCloseBraceTokenAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax>>(WrappedType, "WithCloseBraceToken", Type.EmptyTypes);

    public static Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax WithCloseBraceToken(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax wrappedInstance,
        Microsoft.CodeAnalysis.SyntaxToken closeBraceToken) =>
        WithCloseBraceTokenAccessor.Invoke(wrappedInstance, closeBraceToken);

    /// <summary>
    /// Only the name string distinguishes this from the brace and semicolon accessors; the token
    /// argument is forwarded as given.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxToken,
            Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax> WithIdentifierAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax>>(WrappedType, "WithIdentifier", Type.EmptyTypes);

    public static Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax WithIdentifier(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax wrappedInstance,
        Microsoft.CodeAnalysis.SyntaxToken identifier) =>
        WithIdentifierAccessor.Invoke(wrappedInstance, identifier);

    /// <summary>
    /// The slot is a SyntaxTokenList, matching this target's parameter, whereas AddModifiers binds
    /// to a SyntaxToken array; each delegate type must line up with its own target.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxTokenList,
            Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax> WithModifiersAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax>>(WrappedType, "WithModifiers", Type.EmptyTypes);

    public static Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax WithModifiers(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax wrappedInstance,
        Microsoft.CodeAnalysis.SyntaxTokenList modifiers) =>
        WithModifiersAccessor.Invoke(wrappedInstance, modifiers);

    /// <summary>
    /// The brace token is passed by value, as SyntaxToken is a struct, so a default token can reach
    /// the target but null cannot.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxToken,
            Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax> WithOpenBraceTokenAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax>>(WrappedType, "WithOpenBraceToken", Type.EmptyTypes);

    public static Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax WithOpenBraceToken(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax wrappedInstance,
        Microsoft.CodeAnalysis.SyntaxToken openBraceToken) =>
        WithOpenBraceTokenAccessor.Invoke(wrappedInstance, openBraceToken);

    /// <summary>
    /// Same (node, token) to node shape as the other token accessors; the name string is the only
    /// thing tying it to the semicolon member.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxToken,
            Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax> WithSemicolonTokenAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax>>(WrappedType, "WithSemicolonToken", Type.EmptyTypes);

    /// <summary>
    /// Like every node-returning wrapper here, the result is typed as BaseTypeDeclarationSyntax, so
    /// a caller needing the concrete declaration type must cast it.
    /// </summary>
    public static Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax WithSemicolonToken(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax wrappedInstance,
        Microsoft.CodeAnalysis.SyntaxToken semicolonToken) =>
        WithSemicolonTokenAccessor.Invoke(wrappedInstance, semicolonToken);

}
