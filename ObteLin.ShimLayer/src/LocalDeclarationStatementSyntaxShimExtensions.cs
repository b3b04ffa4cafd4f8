/*
 * Gives access to members of LocalDeclarationStatementSyntax: the attribute lists, the await and
 * using keywords, directive checks, ancestor search and rebuilding of the node. All of these go
 * through delegates from Common.AccessorFactory held in static readonly fields. Each field is
 * filled once by a static initializer from the wrapped type and a member name, and each public
 * method passes its inputs straight to the matching delegate. Getters are ordinary static methods
 * with the node as first argument, while the other members extend the node type. Two Update forms
 * exist, with and without attribute lists, and each is backed by its own delegate.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using System;

namespace ObteLin.ShimLayer
{
    public static class LocalDeclarationStatementSyntaxShimExtensions
    {
        /// <summary>
        /// This field is declared first so it is already set when the later field initializers pass
        /// it to the factory, because static initializers execute in order.
        /// </summary>
        private static readonly Type WrappedType = typeof(LocalDeclarationStatementSyntax);

        /// <summary>
        /// SyntaxList is a struct, so this getter cannot return null; callers check its count
        /// instead of testing for null.
        /// </summary>
        private static readonly Func<LocalDeclarationStatementSyntax, SyntaxList<AttributeListSyntax>> AttributeListsAccessor = Common.AccessorFactory.CreateProperty<Func<LocalDeclarationStatementSyntax, SyntaxList<AttributeListSyntax>>>(WrappedType, "AttributeLists");
        private static readonly Func<LocalDeclarationStatementSyntax, SyntaxToken> AwaitKeywordAccessor = Common.AccessorFactory.CreateProperty<Func<LocalDeclarationStatementSyntax, SyntaxToken>>(WrappedType, "AwaitKeyword");
        private static readonly Func<LocalDeclarationStatementSyntax, SyntaxToken> UsingKeywordAccessor = Common.AccessorFactory.CreateProperty<Func<LocalDeclarationStatementSyntax, SyntaxToken>>(WrappedType, "UsingKeyword");
        /// <summary>
        /// The delegate takes the items as a plain array, which is the form in which the params
        /// array of AddAttributeLists arrives.
        /// </summary>
        private static readonly Func<LocalDeclarationStatementSyntax, AttributeListSyntax[], LocalDeclarationStatementSyntax> AddAttributeListsAccessor = Common.AccessorFactory.CreateMethod<Func<LocalDeclarationStatementSyntax, AttributeListSyntax[], LocalDeclarationStatementSyntax>>(WrappedType, "AddAttributeLists", Array.Empty<Type>());
        private static readonly Func<LocalDeclarationStatementSyntax, Int32, Boolean> ContainsDirectiveAccessor = Common.AccessorFactory.CreateMethod<Func<LocalDeclarationStatementSyntax, Int32, Boolean>>(WrappedType, "ContainsDirective", Array.Empty<Type>());
        private static readonly Func<LocalDeclarationStatementSyntax, SyntaxNode, Boolean> IsIncrementallyIdenticalToAccessor = Common.AccessorFactory.CreateMethod<Func<LocalDeclarationStatementSyntax, SyntaxNode, Boolean>>(WrappedType, "IsIncrementallyIdenticalTo", Array.Empty<Type>());
        /// <summary>
        /// Both Update delegates use the same member name and an empty type array. Only their
        /// delegate types tell the two overloads apart: this one has a leading SyntaxList of
        /// attribute lists and the next one does not.
        /// </summary>
        private static readonly Func<LocalDeclarationStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxToken, SyntaxTokenList, VariableDeclarationSyntax, SyntaxToken, LocalDeclarationStatementSyntax> UpdateAccessor = Common.AccessorFactory.CreateMethod<Func<LocalDeclarationStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxToken, SyntaxTokenList, VariableDeclarationSyntax, SyntaxToken, LocalDeclarationStatementSyntax>>(WrappedType, "Update", Array.Empty<Type>());
        private static readonly Func<LocalDeclarationStatementSyntax, SyntaxToken, SyntaxToken, SyntaxTokenList, VariableDeclarationSyntax, SyntaxToken, LocalDeclarationStatementSyntax> UpdateAccessor_Overload2 = Common.AccessorFactory.CreateMethod<Func<LocalDeclarationStatementSyntax, SyntaxToken, SyntaxToken, SyntaxTokenList, VariableDeclarationSyntax, SyntaxToken, LocalDeclarationStatementSyntax>>(WrappedType, "Update", Array.Empty<Type>());
        private static readonly Func<LocalDeclarationStatementSyntax, SyntaxList<AttributeListSyntax>, LocalDeclarationStatementSyntax> WithAttributeListsAccessor = Common.AccessorFactory.CreateMethod<Func<LocalDeclarationStatementSyntax, SyntaxList<AttributeListSyntax>, LocalDeclarationStatementSyntax>>(WrappedType, "WithAttributeLists", Array.Empty<Type>());
        private static readonly Func<LocalDeclarationStatementSyntax, SyntaxToken, LocalDeclarationStatementSyntax> WithAwaitKeywordAccessor = Common.AccessorFactory.CreateMethod<Func<LocalDeclarationStatementSyntax, SyntaxToken, LocalDeclarationStatementSyntax>>(WrappedType, "WithAwaitKeyword", Array.Empty<Type>());
        private static readonly Func<LocalDeclarationStatementSyntax, SyntaxToken, LocalDeclarationStatementSyntax> WithUsingKeywordAccessor = Common.AccessorFactory.CreateMethod<Func<LocalDeclarationStatementSyntax, SyntaxToken, LocalDeclarationStatementSyntax>>(WrappedType, "WithUsingKeyword", Array.Empty<Type>());

        /// <summary>
        /// This is static, not an extension, so callers pass the node explicitly.
        /// </summary>
        public static SyntaxList<AttributeListSyntax> get_AttributeLists(LocalDeclarationStatementSyntax wrappedInstance) =>
            AttributeListsAccessor(wrappedInstance);

        public static SyntaxToken get_AwaitKeyword(LocalDeclarationStatementSyntax wrappedInstance) =>
            AwaitKeywordAccessor(wrappedInstance);

        public static SyntaxToken get_UsingKeyword(LocalDeclarationStatementSyntax wrappedInstance) =>
            UsingKeywordAccessor(wrappedInstance);

        /// <summary>
        /// The params array is handed over as it is. Calling with no items passes an empty array,
        /// while an explicit null argument is forwarded as null.
        /// </summary>
        public static LocalDeclarationStatementSyntax AddAttributeLists(this LocalDeclarationStatementSyntax wrappedInstance, params AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);

        /// <summary>
        /// rawKind is an Int32 rather than a SyntaxKind, so a SyntaxKind value must be cast to
        /// Int32 before it is passed.
        /// </summary>
        public static Boolean ContainsDirective(this LocalDeclarationStatementSyntax wrappedInstance, Int32 rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// The runtime creates a separate static field for each constructed generic class, so the
        /// delegate for a given TNode and TArg is fetched only on the first call with that pair.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public readonly static Func<LocalDeclarationStatementSyntax, Func<TNode, TArg, Boolean>, TArg, Boolean, TNode> FirstAncestorOrSelfAccessor = Common.AccessorFactory.CreateMethod<Func<LocalDeclarationStatementSyntax, Func<TNode, TArg, Boolean>, TArg, Boolean, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[] { typeof(TNode), typeof(TArg) });
        }

        /// <summary>
        /// predicate, argument and ascendOutOfTrivia are forwarded unchanged. The separate argument
        /// lets the predicate read extra state without capturing it in a closure.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this LocalDeclarationStatementSyntax wrappedInstance, Func<TNode, TArg, Boolean> predicate, TArg argument, Boolean ascendOutOfTrivia)
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static Boolean IsIncrementallyIdenticalTo(this LocalDeclarationStatementSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// This overload takes the attribute lists first and the next overload leaves them out, so
        /// choose this one when attributes must be set in the same call.
        /// </summary>
        public static LocalDeclarationStatementSyntax Update(this LocalDeclarationStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxToken awaitKeyword, SyntaxToken usingKeyword, SyntaxTokenList modifiers, VariableDeclarationSyntax declaration, SyntaxToken semicolonToken) =>
            UpdateAccessor(wrappedInstance, attributeLists, awaitKeyword, usingKeyword, modifiers, declaration, semicolonToken);

        /// <summary>
        /// The order here is await token, using token, modifiers, declaration, semicolon.
        /// awaitKeyword and usingKeyword share a type, so swapping them still compiles.
        /// </summary>
        public static LocalDeclarationStatementSyntax Update(this LocalDeclarationStatementSyntax wrappedInstance, SyntaxToken awaitKeyword, SyntaxToken usingKeyword, SyntaxTokenList modifiers, VariableDeclarationSyntax declaration, SyntaxToken semicolonToken) =>
            UpdateAccessor_Overload2(wrappedInstance, awaitKeyword, usingKeyword, modifiers, declaration, semicolonToken);

        /// <summary>
        /// This replaces the whole attribute list collection, whereas AddAttributeLists appends to
        /// the existing one.
        /// </summary>
        public static LocalDeclarationStatementSyntax WithAttributeLists(this LocalDeclarationStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);

        /// <summary>
        /// Like the other With methods, this returns a new node from the delegate and does not
        /// modify the receiver, because Roslyn syntax nodes are immutable.
        /// </summary>
        public static LocalDeclarationStatementSyntax WithAwaitKeyword(this LocalDeclarationStatementSyntax wrappedInstance, SyntaxToken awaitKeyword) =>
            WithAwaitKeywordAccessor(wrappedInstance, awaitKeyword);

        public static LocalDeclarationStatementSyntax WithUsingKeyword(this LocalDeclarationStatementSyntax wrappedInstance, SyntaxToken usingKeyword) =>
            WithUsingKeywordAccessor(wrappedInstance, usingKeyword);
    }
}
