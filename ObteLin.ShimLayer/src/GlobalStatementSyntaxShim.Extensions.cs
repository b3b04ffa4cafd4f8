/*
 * Gives GlobalStatementSyntax callers static and extension methods backed by delegates from
 * ShimLayer.Common.AccessorFactory, looked up by the wrapped type and a member name. Getters read
 * AttributeLists and Modifiers. The Add, With and Update methods forward to accessors that return
 * a GlobalStatementSyntax from the wrapped call. All non-generic delegates are created together
 * during the class's static initialization. The FirstAncestorOrSelf delegate is created per TNode
 * and TArg pair in a nested generic class when that pair is first used.
 */
using System;

using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public static class GlobalStatementSyntaxShimExtensions
    {
        /// <summary>
        /// Every accessor initializer reads this field, and static initializers run in declaration
        /// order, so it has to stay first.
        /// </summary>
        private static readonly Type WrappedType = typeof(GlobalStatementSyntax);
        private static readonly Func<GlobalStatementSyntax, SyntaxList<AttributeListSyntax>> AttributeListsAccessor = ShimLayer.Common.AccessorFactory.CreateProperty<Func<GlobalStatementSyntax, SyntaxList<AttributeListSyntax>>>(WrappedType, "AttributeLists");
        /// <summary>
        /// Like AttributeLists, this property is named by a literal string. The method accessors
        /// below take their names from nameof on this class's own methods.
        /// </summary>
        private static readonly Func<GlobalStatementSyntax, SyntaxTokenList> ModifiersAccessor = ShimLayer.Common.AccessorFactory.CreateProperty<Func<GlobalStatementSyntax, SyntaxTokenList>>(WrappedType, "Modifiers");
        private static readonly Func<GlobalStatementSyntax, AttributeListSyntax[], GlobalStatementSyntax> AddAttributeListsAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<GlobalStatementSyntax, AttributeListSyntax[], GlobalStatementSyntax>>(WrappedType, nameof(AddAttributeLists));
        private static readonly Func<GlobalStatementSyntax, SyntaxToken[], GlobalStatementSyntax> AddModifiersAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<GlobalStatementSyntax, SyntaxToken[], GlobalStatementSyntax>>(WrappedType, nameof(AddModifiers));
        private static readonly Func<GlobalStatementSyntax, int, bool> ContainsDirectiveAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<GlobalStatementSyntax, int, bool>>(WrappedType, nameof(ContainsDirective));
        private static readonly Func<GlobalStatementSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<GlobalStatementSyntax, SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo));
        /// <summary>
        /// The delegate's parameters after the instance are attribute lists, modifiers and
        /// statement, in that order. Update below passes them in the same order and names its
        /// method through nameof(Update).
        /// </summary>
        private static readonly Func<GlobalStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, StatementSyntax, GlobalStatementSyntax> UpdateAccessor_Overload2 = ShimLayer.Common.AccessorFactory.CreateMethod<Func<GlobalStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, StatementSyntax, GlobalStatementSyntax>>(WrappedType, nameof(Update));
        private static readonly Func<GlobalStatementSyntax, SyntaxList<AttributeListSyntax>, GlobalStatementSyntax> WithAttributeListsAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<GlobalStatementSyntax, SyntaxList<AttributeListSyntax>, GlobalStatementSyntax>>(WrappedType, nameof(WithAttributeLists));
        private static readonly Func<GlobalStatementSyntax, SyntaxTokenList, GlobalStatementSyntax> WithModifiersAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<GlobalStatementSyntax, SyntaxTokenList, GlobalStatementSyntax>>(WrappedType, nameof(WithModifiers));
        /// <summary>
        /// A separate static field exists for each closed TNode and TArg pair, so each pair builds
        /// its delegate once and keeps it.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// The outer WrappedType is read by qualified name, which triggers the outer class's
            /// static initialization if it has not already run.
            /// </summary>
            public static readonly Func<GlobalStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<GlobalStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(GlobalStatementSyntaxShimExtensions.WrappedType, nameof(FirstAncestorOrSelf), new[] { typeof(TNode), typeof(TArg) });
        }

        public static SyntaxList<AttributeListSyntax> get_AttributeLists(GlobalStatementSyntax wrappedInstance) =>
            AttributeListsAccessor(wrappedInstance);

        /// <summary>
        /// This is not an extension method; the node is taken as an ordinary argument.
        /// </summary>
        public static SyntaxTokenList get_Modifiers(GlobalStatementSyntax wrappedInstance) =>
            ModifiersAccessor(wrappedInstance);

        public static GlobalStatementSyntax AddAttributeLists(this GlobalStatementSyntax wrappedInstance, params AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);

        /// <summary>
        /// Because of params, a call with no tokens forwards an empty array.
        /// </summary>
        public static GlobalStatementSyntax AddModifiers(this GlobalStatementSyntax wrappedInstance, params SyntaxToken[] items) =>
            AddModifiersAccessor(wrappedInstance, items);

        public static bool ContainsDirective(this GlobalStatementSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// The ascendOutOfTrivia default of true is applied here, and the value is then always
        /// handed to the delegate explicitly.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this GlobalStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static bool IsIncrementallyIdenticalTo(this GlobalStatementSyntax wrappedInstance, SyntaxNode? other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        public static GlobalStatementSyntax Update(this GlobalStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, StatementSyntax statement) =>
            UpdateAccessor_Overload2(wrappedInstance, attributeLists, modifiers, statement);

        public static GlobalStatementSyntax WithAttributeLists(this GlobalStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);

        /// <summary>
        /// Forwards modifiers unchanged and returns the node produced by the accessor.
        /// </summary>
        public static GlobalStatementSyntax WithModifiers(this GlobalStatementSyntax wrappedInstance, SyntaxTokenList modifiers) =>
            WithModifiersAccessor(wrappedInstance, modifiers);
    }
}
