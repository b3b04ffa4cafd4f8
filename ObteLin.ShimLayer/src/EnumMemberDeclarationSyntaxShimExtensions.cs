/*
 * Gives EnumMemberDeclarationSyntax callers static and extension methods that reach the node's
 * Modifiers, Update and related members through delegates held in static readonly fields.
 * AccessorFactory builds each delegate from WrappedType, a member name and a delegate type that
 * lists the node followed by the member's parameters. Every public method forwards to exactly one
 * of these delegates with its arguments in the same order, so adding a member means adding a field
 * and a one-line forwarder.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class EnumMemberDeclarationSyntaxShimExtensions
    {
        /// <summary>
        /// This field is declared first because static initializers run top to bottom and every
        /// accessor below reads it. If any initializer in this class throws, the runtime raises
        /// TypeInitializationException, and every member of the class fails from then on.
        /// </summary>
        private static readonly Type WrappedType = typeof(EnumMemberDeclarationSyntax);
        private static readonly Func<EnumMemberDeclarationSyntax, SyntaxTokenList> ModifiersAccessor = AccessorFactory.CreateProperty<Func<EnumMemberDeclarationSyntax, SyntaxTokenList>>(WrappedType, "Modifiers");
        private static readonly Func<EnumMemberDeclarationSyntax, SyntaxToken[], EnumMemberDeclarationSyntax> AddModifiersAccessor = AccessorFactory.CreateMethod<Func<EnumMemberDeclarationSyntax, SyntaxToken[], EnumMemberDeclarationSyntax>>(WrappedType, "AddModifiers");
        private static readonly Func<EnumMemberDeclarationSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<EnumMemberDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective");
        /// <summary>
        /// Each closed TNode/TArg combination gets its own copy of this static field, built lazily
        /// on first use. A failure there affects only that combination, not the outer class.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<EnumMemberDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<EnumMemberDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        private static readonly Func<EnumMemberDeclarationSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<EnumMemberDeclarationSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// Only this one Update signature, taking attribute lists, modifiers, identifier and
        /// equals-value clause, is bound here. The delegate type is what fixes that parameter list.
        /// </summary>
        private static readonly Func<EnumMemberDeclarationSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, EqualsValueClauseSyntax, EnumMemberDeclarationSyntax> UpdateAccessor_Overload2 = AccessorFactory.CreateMethod<Func<EnumMemberDeclarationSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, EqualsValueClauseSyntax, EnumMemberDeclarationSyntax>>(WrappedType, "Update");
        private static readonly Func<EnumMemberDeclarationSyntax, SyntaxTokenList, EnumMemberDeclarationSyntax> WithModifiersAccessor = AccessorFactory.CreateMethod<Func<EnumMemberDeclarationSyntax, SyntaxTokenList, EnumMemberDeclarationSyntax>>(WrappedType, "WithModifiers");
        /// <summary>
        /// Because there is no this modifier, this is a plain static call taking the node, not an
        /// extension method.
        /// </summary>
        public static SyntaxTokenList get_Modifiers(EnumMemberDeclarationSyntax wrappedInstance) => ModifiersAccessor(wrappedInstance);
        /// <summary>
        /// Thanks to params, callers may list tokens one by one or pass an array. Calling it with
        /// no tokens hands the delegate an empty array.
        /// </summary>
        public static EnumMemberDeclarationSyntax AddModifiers(this EnumMemberDeclarationSyntax wrappedInstance, params SyntaxToken[] items) => AddModifiersAccessor(wrappedInstance, items);
        public static bool ContainsDirective(this EnumMemberDeclarationSyntax wrappedInstance, int rawKind) => ContainsDirectiveAccessor(wrappedInstance, rawKind);
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this EnumMemberDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode => FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        public static bool IsIncrementallyIdenticalTo(this EnumMemberDeclarationSyntax wrappedInstance, SyntaxNode other) => IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        public static EnumMemberDeclarationSyntax Update(this EnumMemberDeclarationSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, SyntaxToken identifier, EqualsValueClauseSyntax equalsValue) => UpdateAccessor_Overload2(wrappedInstance, attributeLists, modifiers, identifier, equalsValue);
        public static EnumMemberDeclarationSyntax WithModifiers(this EnumMemberDeclarationSyntax wrappedInstance, SyntaxTokenList modifiers) => WithModifiersAccessor(wrappedInstance, modifiers);
    }
}
