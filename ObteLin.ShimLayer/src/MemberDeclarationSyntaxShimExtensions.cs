/*
 * Reads and rebuilds the attribute lists and modifiers of a MemberDeclarationSyntax through
 * delegates rather than direct member access. AccessorFactory creates each delegate from the
 * wrapped type and a member name. CreateProperty is used for the two getters and CreateMethod is
 * used for every other member. The delegates for the fixed signatures are made in the class's
 * static initializer, and FirstAncestorOrSelf's delegate is made per TNode and TArg pair in a
 * nested class. The Add and With methods return new nodes because Roslyn nodes are immutable.
 * Callers must chain the results, for example WithModifiers applied to the result of
 * AddAttributeLists, so that both changes are kept.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class MemberDeclarationSyntaxShimExtensions
    {
        /// <summary>
        /// Must stay above every accessor field, because their initializers read it and static
        /// initializers run in text order.
        /// </summary>
        private static readonly Type WrappedType = typeof(MemberDeclarationSyntax);
        /// <summary>
        /// This is built with CreateProperty instead of CreateMethod, and the delegate takes only
        /// the node and returns the property's value.
        /// </summary>
        private static readonly Func<MemberDeclarationSyntax, SyntaxList<AttributeListSyntax>> AttributeListsAccessor =
            AccessorFactory.CreateProperty<Func<MemberDeclarationSyntax, SyntaxList<AttributeListSyntax>>>(WrappedType, "AttributeLists");
        /// <summary>
        /// This has no this modifier, so it is not an extension method: callers call it as a static
        /// method with the node as the argument.
        /// </summary>
        public static SyntaxList<AttributeListSyntax> get_AttributeLists(MemberDeclarationSyntax wrappedInstance) =>
            AttributeListsAccessor(wrappedInstance);

        private static readonly Func<MemberDeclarationSyntax, SyntaxTokenList> ModifiersAccessor =
            AccessorFactory.CreateProperty<Func<MemberDeclarationSyntax, SyntaxTokenList>>(WrappedType, "Modifiers");
        /// <summary>
        /// Like get_AttributeLists, this must be called as a plain static method and not on the
        /// node itself.
        /// </summary>
        public static SyntaxTokenList get_Modifiers(MemberDeclarationSyntax wrappedInstance) =>
            ModifiersAccessor(wrappedInstance);

        private static readonly Func<MemberDeclarationSyntax, AttributeListSyntax[], MemberDeclarationSyntax> AddAttributeListsAccessor =
            AccessorFactory.CreateMethod<Func<MemberDeclarationSyntax, AttributeListSyntax[], MemberDeclarationSyntax>>(WrappedType, "AddAttributeLists");
        /// <summary>
        /// Calling this with no items passes an empty array. The caller must keep the returned
        /// node, because the original is unchanged.
        /// </summary>
        public static MemberDeclarationSyntax AddAttributeLists(this MemberDeclarationSyntax wrappedInstance, params AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);

        private static readonly Func<MemberDeclarationSyntax, SyntaxToken[], MemberDeclarationSyntax> AddModifiersAccessor =
            AccessorFactory.CreateMethod<Func<MemberDeclarationSyntax, SyntaxToken[], MemberDeclarationSyntax>>(WrappedType, "AddModifiers");
        /// <summary>
        /// The new tokens arrive as an array from params. The result is a separate node, so the
        /// caller needs to keep it.
        /// </summary>
        public static MemberDeclarationSyntax AddModifiers(this MemberDeclarationSyntax wrappedInstance, params SyntaxToken[] items) =>
            AddModifiersAccessor(wrappedInstance, items);

        private static readonly Func<MemberDeclarationSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<MemberDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective");
        public static bool ContainsDirective(this MemberDeclarationSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            /// <summary>
            /// Static fields of a generic class are separate for each closed form, so this is built
            /// once for each TNode and TArg pair and reused after that.
            /// </summary>
            public static readonly Func<MemberDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<MemberDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        /// <summary>
        /// ascendOutOfTrivia defaults to true at the call site and is forwarded as given.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this MemberDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true)
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<MemberDeclarationSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<MemberDeclarationSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        public static bool IsIncrementallyIdenticalTo(this MemberDeclarationSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        private static readonly Func<MemberDeclarationSyntax, SyntaxList<AttributeListSyntax>, MemberDeclarationSyntax> WithAttributeListsAccessor =
            AccessorFactory.CreateMethod<Func<MemberDeclarationSyntax, SyntaxList<AttributeListSyntax>, MemberDeclarationSyntax>>(WrappedType, "WithAttributeLists");
        /// <summary>
        /// This takes a whole SyntaxList, unlike AddAttributeLists, which takes an array of items
        /// to add. The returned node is new, and the original is left as it was.
        /// </summary>
        public static MemberDeclarationSyntax WithAttributeLists(this MemberDeclarationSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);

        private static readonly Func<MemberDeclarationSyntax, SyntaxTokenList, MemberDeclarationSyntax> WithModifiersAccessor =
            AccessorFactory.CreateMethod<Func<MemberDeclarationSyntax, SyntaxTokenList, MemberDeclarationSyntax>>(WrappedType, "WithModifiers");
        /// <summary>
        /// This takes the full SyntaxTokenList, unlike AddModifiers, which takes an array of tokens
        /// to add. The caller keeps the returned node, and the original stays unchanged.
        /// </summary>
        public static MemberDeclarationSyntax WithModifiers(this MemberDeclarationSyntax wrappedInstance, SyntaxTokenList modifiers) =>
            WithModifiersAccessor(wrappedInstance, modifiers);
    }
}
