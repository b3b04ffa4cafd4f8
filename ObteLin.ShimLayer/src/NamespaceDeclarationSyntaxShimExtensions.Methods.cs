/*
 * Exposes members of NamespaceDeclarationSyntax as extension methods, each backed by a delegate
 * that AccessorFactory builds from WrappedType and a member name. The non-generic delegates are
 * created once, when the static fields are initialized, and each public method passes its receiver
 * and arguments straight to its delegate. FirstAncestorOrSelf is the exception: its delegate sits
 * in a nested generic class, so one is built for each TNode and TArg pair. Nothing here checks for
 * null or validates arguments before forwarding them.
 */
using System;
using System.Linq.Expressions;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static partial class NamespaceDeclarationSyntaxShimExtensions
    {
        /// <summary>
        /// Field initializers in this file run in textual order, so WrappedType must stay above the
        /// accessor fields that read it; moved below them, they would see null.
        /// </summary>
        private static readonly Type WrappedType = typeof(NamespaceDeclarationSyntax);

        // This factory wraps an expression for accessing a method named AddAttributeLists on NamespaceDeclarationSyntax
        private static readonly Func<NamespaceDeclarationSyntax, AttributeListSyntax[], NamespaceDeclarationSyntax> AddAttributeListsAccessor =
            AccessorFactory.CreateMethod<Func<NamespaceDeclarationSyntax, AttributeListSyntax[], NamespaceDeclarationSyntax>>(WrappedType, "AddAttributeLists", Type.EmptyTypes);

        // This factory wraps an expression for accessing a method named AddModifiers on NamespaceDeclarationSyntax
        private static readonly Func<NamespaceDeclarationSyntax, SyntaxToken[], NamespaceDeclarationSyntax> AddModifiersAccessor =
            AccessorFactory.CreateMethod<Func<NamespaceDeclarationSyntax, SyntaxToken[], NamespaceDeclarationSyntax>>(WrappedType, "AddModifiers", Type.EmptyTypes);

        // This factory wraps an expression for accessing a method named ContainsDirective on NamespaceDeclarationSyntax
        private static readonly Func<NamespaceDeclarationSyntax, Int32, Boolean> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<NamespaceDeclarationSyntax, Int32, Boolean>>(WrappedType, "ContainsDirective", Type.EmptyTypes);

        // Generic accessor store for private static readonly Func<NamespaceDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor_GenericStore`F<TNode, TArg>.FirstAncestorOrSelfAccessor;
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// A static field cannot itself be generic, so this nested class holds one delegate for
            /// each closed pair, such as &lt;IdentifierNameSyntax, int&gt;, initialized no later
            /// than the first call with those types. Unlike the other accessors, it passes TNode
            /// and TArg as its type list instead of Type.EmptyTypes.
            /// </summary>
            public static readonly Func<NamespaceDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod
            <Func<NamespaceDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>
                (WrappedType, "FirstAncestorOrSelf", new Type[]
                {
                    typeof(TNode),
                    typeof(TArg)
                });
        }

        // This factory wraps an expression for accessing a method named IsIncrementallyIdenticalTo on NamespaceDeclarationSyntax
        private static readonly Func<NamespaceDeclarationSyntax, SyntaxNode, Boolean> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<NamespaceDeclarationSyntax, SyntaxNode, Boolean>>(WrappedType, "IsIncrementallyIdenticalTo", Type.EmptyTypes);

        // This factory wraps an expression for accessing a method named Update on NamespaceDeclarationSyntax
        private static readonly Func<NamespaceDeclarationSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, NameSyntax, SyntaxToken, SyntaxList<ExternAliasDirectiveSyntax>, SyntaxList<UsingDirectiveSyntax>, SyntaxList<MemberDeclarationSyntax>, SyntaxToken, SyntaxToken, NamespaceDeclarationSyntax> UpdateAccessor =
            AccessorFactory.CreateMethod<Func<NamespaceDeclarationSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, NameSyntax, SyntaxToken, SyntaxList<ExternAliasDirectiveSyntax>, SyntaxList<UsingDirectiveSyntax>, SyntaxList<MemberDeclarationSyntax>, SyntaxToken, SyntaxToken, NamespaceDeclarationSyntax>>(WrappedType, "Update", Type.EmptyTypes);

        // This factory wraps an expression for accessing a method named WithAttributeLists on NamespaceDeclarationSyntax
        private static readonly Func<NamespaceDeclarationSyntax, SyntaxList<AttributeListSyntax>, NamespaceDeclarationSyntax> WithAttributeListsAccessor =
            AccessorFactory.CreateMethod<Func<NamespaceDeclarationSyntax, SyntaxList<AttributeListSyntax>, NamespaceDeclarationSyntax>>(WrappedType, "WithAttributeLists", Type.EmptyTypes);

        // This factory wraps an expression for accessing a method named WithModifiers on NamespaceDeclarationSyntax
        private static readonly Func<NamespaceDeclarationSyntax, SyntaxTokenList, NamespaceDeclarationSyntax> WithModifiersAccessor =
            AccessorFactory.CreateMethod<Func<NamespaceDeclarationSyntax, SyntaxTokenList, NamespaceDeclarationSyntax>>(WrappedType, "WithModifiers", Type.EmptyTypes);

        /// <summary>
        /// Because of params, a caller may write AddAttributeLists(a, b) or pass an array; a call
        /// with no items hands the delegate an empty array.
        /// </summary>
        public static NamespaceDeclarationSyntax AddAttributeLists(this NamespaceDeclarationSyntax wrappedInstance, params AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);

        /// <summary>
        /// Takes the same params handling as AddAttributeLists, with modifier tokens instead of
        /// attribute lists.
        /// </summary>
        public static NamespaceDeclarationSyntax AddModifiers(this NamespaceDeclarationSyntax wrappedInstance, params SyntaxToken[] items) =>
            AddModifiersAccessor(wrappedInstance, items);

        /// <summary>
        /// rawKind is forwarded as a plain integer with no range check, so any kind value reaches
        /// the delegate unchanged.
        /// </summary>
        public static Boolean ContainsDirective(this NamespaceDeclarationSyntax wrappedInstance, Int32 rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Forwards to the delegate cached for this exact TNode and TArg, so the first call with a
        /// new pair pays the cost of building it.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this NamespaceDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// other is passed through unchanged, and a result is returned only by the delegate.
        /// </summary>
        public static Boolean IsIncrementallyIdenticalTo(this NamespaceDeclarationSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// Arguments are forwarded in the same order as the delegate's parameters. Four of them are
        /// SyntaxToken (namespaceKeyword, openBraceToken, closeBraceToken, semicolonToken), so
        /// swapping two would still compile and would go unnoticed.
        /// </summary>
        public static NamespaceDeclarationSyntax Update(this NamespaceDeclarationSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, SyntaxToken namespaceKeyword, NameSyntax name, SyntaxToken openBraceToken, SyntaxList<ExternAliasDirectiveSyntax> externs, SyntaxList<UsingDirectiveSyntax> usings, SyntaxList<MemberDeclarationSyntax> members, SyntaxToken closeBraceToken, SyntaxToken semicolonToken) =>
            UpdateAccessor(wrappedInstance, attributeLists, modifiers, namespaceKeyword, name, openBraceToken, externs, usings, members, closeBraceToken, semicolonToken);

        /// <summary>
        /// Roslyn syntax nodes are immutable, so the receiver is left as it was and callers must
        /// keep the returned node.
        /// </summary>
        public static NamespaceDeclarationSyntax WithAttributeLists(this NamespaceDeclarationSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);

        /// <summary>
        /// Like WithAttributeLists, callers must use the returned node, since the modifiers of the
        /// receiver itself are not changed.
        /// </summary>
        public static NamespaceDeclarationSyntax WithModifiers(this NamespaceDeclarationSyntax wrappedInstance, SyntaxTokenList modifiers) =>
            WithModifiersAccessor(wrappedInstance, modifiers);
    }
}
