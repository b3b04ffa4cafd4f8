/*
 * Exposes members of Roslyn's TypeDeclarationSyntax as static extension methods that call through
 * delegates instead of binding to those members directly. Each public method passes its arguments
 * unchanged to a private static readonly delegate. Accessor builds each delegate once, during type
 * initialization, from WrappedType, the member's name as a string and an array of generic type
 * arguments. The one generic member, FirstAncestorOrSelf, gets its delegate from a nested generic
 * class, so each pair of type arguments is built on first use and then reused. The only shared
 * state is this set of delegates, which is fixed once the class is initialized.
 */
using System;
using ObteLin.Helpers;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Text;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Accessor = ObteLin.ShimLayer.Common.AccessorFactory;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Every public member here only forwards to its delegate. Its parameter list and return type
    /// must match the Func signature of the matching field, so a change has to be made in both
    /// places and in the member name string given to Accessor.
    /// </summary>
    public static class TypeDeclarationSyntaxShimExtensions
    {
        /// <summary>
        /// This is the only member without the this modifier, so it is called as
        /// TypeDeclarationSyntaxShimExtensions.get_ParameterList(node) rather than as an extension.
        /// Its delegate comes from CreateProperty with the name ParameterList, not from
        /// CreateMethod.
        /// </summary>
        public static ParameterListSyntax get_ParameterList(
            TypeDeclarationSyntax wrappedInstance) =>
            ParameterListAccessor(wrappedInstance);

        /// <summary>
        /// The params array is passed on as it is. A call with no items passes an empty array, not
        /// null, while an explicit null array reaches the delegate unchanged.
        /// </summary>
        public static TypeDeclarationSyntax AddAttributeLists(
            this TypeDeclarationSyntax wrappedInstance, params AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);

        /// <summary>
        /// Returns BaseTypeDeclarationSyntax rather than TypeDeclarationSyntax because
        /// AddBaseListTypesAccessor is typed that way. A caller that needs the narrower type has to
        /// cast the result.
        /// </summary>
        public static BaseTypeDeclarationSyntax AddBaseListTypes(
            this TypeDeclarationSyntax wrappedInstance, params BaseTypeSyntax[] items) =>
            AddBaseListTypesAccessor(wrappedInstance, items);

        public static TypeDeclarationSyntax AddConstraintClauses(
            this TypeDeclarationSyntax wrappedInstance, params TypeParameterConstraintClauseSyntax[] items) =>
            AddConstraintClausesAccessor(wrappedInstance, items);

        public static TypeDeclarationSyntax AddMembers(
            this TypeDeclarationSyntax wrappedInstance, params MemberDeclarationSyntax[] items) =>
            AddMembersAccessor(wrappedInstance, items);

        public static TypeDeclarationSyntax AddModifiers(
            this TypeDeclarationSyntax wrappedInstance, params SyntaxToken[] items) =>
            AddModifiersAccessor(wrappedInstance, items);

        public static TypeDeclarationSyntax AddParameterListParameters(
            this TypeDeclarationSyntax wrappedInstance, params ParameterSyntax[] items) =>
            AddParameterListParametersAccessor(wrappedInstance, items);

        public static TypeDeclarationSyntax AddTypeParameterListParameters(
            this TypeDeclarationSyntax wrappedInstance, params TypeParameterSyntax[] items) =>
            AddTypeParameterListParametersAccessor(wrappedInstance, items);

        /// <summary>
        /// rawKind is an int, not a SyntaxKind, and reaches the delegate without conversion, so a
        /// caller holding a SyntaxKind casts it to int first.
        /// </summary>
        public static bool ContainsDirective(
            this TypeDeclarationSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// A plain static field cannot hold this delegate because its type depends on TNode and
        /// TArg. Instead the method reads the field of FirstAncestorOrSelfAccessor_GenericStore
        /// closed over the same two type arguments. For example, the delegate for
        /// &lt;ClassDeclarationSyntax, int&gt; is built the first time that pair is used and reused
        /// afterwards.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this TypeDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// other is typed as SyntaxNode, so any node kind may be passed, not only a type
        /// declaration.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(
            this TypeDeclarationSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// The With methods each forward one replacement value. SyntaxList, SyntaxToken and
        /// SyntaxTokenList are structs, so the delegate receives a copy of the value, not a
        /// reference.
        /// </summary>
        public static TypeDeclarationSyntax WithAttributeLists(
            this TypeDeclarationSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);

        public static TypeDeclarationSyntax WithBaseList(
            this TypeDeclarationSyntax wrappedInstance, BaseListSyntax baseList) =>
            WithBaseListAccessor(wrappedInstance, baseList);

        public static TypeDeclarationSyntax WithCloseBraceToken(
            this TypeDeclarationSyntax wrappedInstance, SyntaxToken closeBraceToken) =>
            WithCloseBraceTokenAccessor(wrappedInstance, closeBraceToken);

        public static TypeDeclarationSyntax WithConstraintClauses(
            this TypeDeclarationSyntax wrappedInstance, SyntaxList<TypeParameterConstraintClauseSyntax> constraintClauses) =>
            WithConstraintClausesAccessor(wrappedInstance, constraintClauses);

        public static TypeDeclarationSyntax WithIdentifier(
            this TypeDeclarationSyntax wrappedInstance, SyntaxToken identifier) =>
            WithIdentifierAccessor(wrappedInstance, identifier);

        public static TypeDeclarationSyntax WithKeyword(
            this TypeDeclarationSyntax wrappedInstance, SyntaxToken keyword) =>
            WithKeywordAccessor(wrappedInstance, keyword);

        public static TypeDeclarationSyntax WithMembers(
            this TypeDeclarationSyntax wrappedInstance, SyntaxList<MemberDeclarationSyntax> members) =>
            WithMembersAccessor(wrappedInstance, members);

        public static TypeDeclarationSyntax WithModifiers(
            this TypeDeclarationSyntax wrappedInstance, SyntaxTokenList modifiers) =>
            WithModifiersAccessor(wrappedInstance, modifiers);

        public static TypeDeclarationSyntax WithOpenBraceToken(
            this TypeDeclarationSyntax wrappedInstance, SyntaxToken openBraceToken) =>
            WithOpenBraceTokenAccessor(wrappedInstance, openBraceToken);

        public static TypeDeclarationSyntax WithParameterList(
            this TypeDeclarationSyntax wrappedInstance, ParameterListSyntax parameterList) =>
            WithParameterListAccessor(wrappedInstance, parameterList);

        public static TypeDeclarationSyntax WithSemicolonToken(
            this TypeDeclarationSyntax wrappedInstance, SyntaxToken semicolonToken) =>
            WithSemicolonTokenAccessor(wrappedInstance, semicolonToken);

        public static TypeDeclarationSyntax WithTypeParameterList(
            this TypeDeclarationSyntax wrappedInstance, TypeParameterListSyntax typeParameterList) =>
            WithTypeParameterListAccessor(wrappedInstance, typeParameterList);

        /// <summary>
        /// Must stay above every accessor field: static field initializers run in textual order, so
        /// moving it below them would pass null to Accessor. The nested generic store reads this
        /// field from its own initializer, which first triggers this class's initialization if that
        /// has not yet run.
        /// </summary>
        private static readonly Type WrappedType = typeof(TypeDeclarationSyntax);

        /// <summary>
        /// A property accessor takes only the target type and the property name. No generic
        /// argument list applies, unlike the CreateMethod calls below.
        /// </summary>
        private static readonly Func<TypeDeclarationSyntax, ParameterListSyntax> ParameterListAccessor =
            Accessor.CreateProperty<Func<TypeDeclarationSyntax, ParameterListSyntax>>(WrappedType, "ParameterList");

        /// <summary>
        /// Non-generic methods pass Array.Empty&lt;Type&gt;() as the type-argument list, which
        /// reuses one shared empty array instead of allocating a new one. The member name is a
        /// plain string, so the compiler does not catch a typo or a rename.
        /// </summary>
        private static readonly Func<TypeDeclarationSyntax, AttributeListSyntax[], TypeDeclarationSyntax> AddAttributeListsAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, AttributeListSyntax[], TypeDeclarationSyntax>>(WrappedType, "AddAttributeLists", Array.Empty<Type>());

        private static readonly Func<TypeDeclarationSyntax, BaseTypeSyntax[], BaseTypeDeclarationSyntax> AddBaseListTypesAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, BaseTypeSyntax[], BaseTypeDeclarationSyntax>>(WrappedType, "AddBaseListTypes", Array.Empty<Type>());

        private static readonly Func<TypeDeclarationSyntax, TypeParameterConstraintClauseSyntax[], TypeDeclarationSyntax> AddConstraintClausesAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, TypeParameterConstraintClauseSyntax[], TypeDeclarationSyntax>>(WrappedType, "AddConstraintClauses", Array.Empty<Type>());

        private static readonly Func<TypeDeclarationSyntax, MemberDeclarationSyntax[], TypeDeclarationSyntax> AddMembersAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, MemberDeclarationSyntax[], TypeDeclarationSyntax>>(WrappedType, "AddMembers", Array.Empty<Type>());

        private static readonly Func<TypeDeclarationSyntax, SyntaxToken[], TypeDeclarationSyntax> AddModifiersAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, SyntaxToken[], TypeDeclarationSyntax>>(WrappedType, "AddModifiers", Array.Empty<Type>());

        private static readonly Func<TypeDeclarationSyntax, ParameterSyntax[], TypeDeclarationSyntax> AddParameterListParametersAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, ParameterSyntax[], TypeDeclarationSyntax>>(WrappedType, "AddParameterListParameters", Array.Empty<Type>());

        private static readonly Func<TypeDeclarationSyntax, TypeParameterSyntax[], TypeDeclarationSyntax> AddTypeParameterListParametersAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, TypeParameterSyntax[], TypeDeclarationSyntax>>(WrappedType, "AddTypeParameterListParameters", Array.Empty<Type>());

        /// <summary>
        /// The Func's second parameter is int, matching the int rawKind that ContainsDirective
        /// forwards.
        /// </summary>
        private static readonly Func<TypeDeclarationSyntax, int, bool> ContainsDirectiveAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective", Array.Empty<Type>());

        /// <summary>
        /// Each closed form, such as &lt;IdentifierNameSyntax, string&gt;, is a separate type with
        /// its own static field and type initializer. The runtime runs that initializer once per
        /// pair, on first access, so no locking is needed here.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            /// <summary>
            /// Passes typeof(TNode) and typeof(TArg) in that order, matching the order of TNode and
            /// TArg in the Func. This is the only accessor with a non-empty type-argument list.
            /// </summary>
            public static readonly Func<TypeDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                Accessor.CreateMethod<Func<TypeDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
        }

        /// <summary>
        /// If building any of these delegates throws, the exception escapes this class's type
        /// initializer. From then on, every member of the class throws TypeInitializationException,
        /// not just the member whose delegate failed.
        /// </summary>
        private static readonly Func<TypeDeclarationSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Array.Empty<Type>());

        private static readonly Func<TypeDeclarationSyntax, SyntaxList<AttributeListSyntax>, TypeDeclarationSyntax> WithAttributeListsAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, SyntaxList<AttributeListSyntax>, TypeDeclarationSyntax>>(WrappedType, "WithAttributeLists", Array.Empty<Type>());

        private static readonly Func<TypeDeclarationSyntax, BaseListSyntax, TypeDeclarationSyntax> WithBaseListAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, BaseListSyntax, TypeDeclarationSyntax>>(WrappedType, "WithBaseList", Array.Empty<Type>());

        private static readonly Func<TypeDeclarationSyntax, SyntaxToken, TypeDeclarationSyntax> WithCloseBraceTokenAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, SyntaxToken, TypeDeclarationSyntax>>(WrappedType, "WithCloseBraceToken", Array.Empty<Type>());

        private static readonly Func<TypeDeclarationSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, TypeDeclarationSyntax> WithConstraintClausesAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, TypeDeclarationSyntax>>(WrappedType, "WithConstraintClauses", Array.Empty<Type>());

        private static readonly Func<TypeDeclarationSyntax, SyntaxToken, TypeDeclarationSyntax> WithIdentifierAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, SyntaxToken, TypeDeclarationSyntax>>(WrappedType, "WithIdentifier", Array.Empty<Type>());

        private static readonly Func<TypeDeclarationSyntax, SyntaxToken, TypeDeclarationSyntax> WithKeywordAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, SyntaxToken, TypeDeclarationSyntax>>(WrappedType, "WithKeyword", Array.Empty<Type>());

        private static readonly Func<TypeDeclarationSyntax, SyntaxList<MemberDeclarationSyntax>, TypeDeclarationSyntax> WithMembersAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, SyntaxList<MemberDeclarationSyntax>, TypeDeclarationSyntax>>(WrappedType, "WithMembers", Array.Empty<Type>());

        /// <summary>
        /// Takes a whole SyntaxTokenList, while AddModifiersAccessor above takes a SyntaxToken
        /// array. The With form replaces the full modifier list; the Add form receives individual
        /// tokens.
        /// </summary>
        private static readonly Func<TypeDeclarationSyntax, SyntaxTokenList, TypeDeclarationSyntax> WithModifiersAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, SyntaxTokenList, TypeDeclarationSyntax>>(WrappedType, "WithModifiers", Array.Empty<Type>());

        private static readonly Func<TypeDeclarationSyntax, SyntaxToken, TypeDeclarationSyntax> WithOpenBraceTokenAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, SyntaxToken, TypeDeclarationSyntax>>(WrappedType, "WithOpenBraceToken", Array.Empty<Type>());

        private static readonly Func<TypeDeclarationSyntax, ParameterListSyntax, TypeDeclarationSyntax> WithParameterListAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, ParameterListSyntax, TypeDeclarationSyntax>>(WrappedType, "WithParameterList", Array.Empty<Type>());

        private static readonly Func<TypeDeclarationSyntax, SyntaxToken, TypeDeclarationSyntax> WithSemicolonTokenAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, SyntaxToken, TypeDeclarationSyntax>>(WrappedType, "WithSemicolonToken", Array.Empty<Type>());

        /// <summary>
        /// To wrap another member, add a field like this one below WrappedType and a public method
        /// above that forwards to it with the same argument order.
        /// </summary>
        private static readonly Func<TypeDeclarationSyntax, TypeParameterListSyntax, TypeDeclarationSyntax> WithTypeParameterListAccessor =
            Accessor.CreateMethod<Func<TypeDeclarationSyntax, TypeParameterListSyntax, TypeDeclarationSyntax>>(WrappedType, "WithTypeParameterList", Array.Empty<Type>());
    }
}
