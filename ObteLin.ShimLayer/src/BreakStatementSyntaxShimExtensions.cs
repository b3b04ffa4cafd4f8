/*
 * Exposes members of BreakStatementSyntax as static and extension methods that each forward to a
 * delegate obtained from AccessorFactory by member name. The delegates for the non-generic members
 * live in static read-only fields. Their initializers all run when the class initializes, and each
 * public method just passes its arguments through unchanged. The generic FirstAncestorOrSelf
 * instead reads its delegate from a nested generic holder, which keeps a separate delegate for
 * each pair of type arguments.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class BreakStatementSyntaxShimExtensions
    {
        /// <summary>
        /// This is the target type for every AccessorFactory request in this class, including the
        /// one in the nested holder.
        /// </summary>
        private static readonly Type WrappedType = typeof(BreakStatementSyntax);
        /// <summary>
        /// Properties are requested through CreateProperty and methods through CreateMethod. In
        /// each delegate type, the first parameter is the node the member is read from or called
        /// on, and the last type argument is the result.
        /// </summary>
        private static readonly Func<BreakStatementSyntax, SyntaxList<AttributeListSyntax>> AttributeListsAccessor = AccessorFactory.CreateProperty<Func<BreakStatementSyntax, SyntaxList<AttributeListSyntax>>>(WrappedType, "AttributeLists");
        /// <summary>
        /// Every non-generic member is requested with an empty type array; only the nested holder
        /// passes type arguments.
        /// </summary>
        private static readonly Func<BreakStatementSyntax, AttributeListSyntax[], BreakStatementSyntax> AddAttributeListsAccessor = AccessorFactory.CreateMethod<Func<BreakStatementSyntax, AttributeListSyntax[], BreakStatementSyntax>>(WrappedType, "AddAttributeLists", Array.Empty<Type>());
        private static readonly Func<BreakStatementSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<BreakStatementSyntax, int, bool>>(WrappedType, "ContainsDirective", Array.Empty<Type>());
        private static readonly Func<BreakStatementSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<BreakStatementSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Array.Empty<Type>());
        private static readonly Func<BreakStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, IdentifierNameSyntax, SyntaxToken, BreakStatementSyntax> UpdateAccessor = AccessorFactory.CreateMethod<Func<BreakStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, IdentifierNameSyntax, SyntaxToken, BreakStatementSyntax>>(WrappedType, "Update", Array.Empty<Type>());
        /// <summary>
        /// This asks for the same member name as UpdateAccessor, with the same empty type array.
        /// The delegate type, here without the IdentifierNameSyntax parameter, is the only thing
        /// that tells the two Update requests apart.
        /// </summary>
        private static readonly Func<BreakStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxToken, BreakStatementSyntax> UpdateAccessor_Overload2 = AccessorFactory.CreateMethod<Func<BreakStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxToken, BreakStatementSyntax>>(WrappedType, "Update", Array.Empty<Type>());
        private static readonly Func<BreakStatementSyntax, SyntaxList<AttributeListSyntax>, BreakStatementSyntax> WithAttributeListsAccessor = AccessorFactory.CreateMethod<Func<BreakStatementSyntax, SyntaxList<AttributeListSyntax>, BreakStatementSyntax>>(WrappedType, "WithAttributeLists", Array.Empty<Type>());
        private static readonly Func<BreakStatementSyntax, IdentifierNameSyntax, BreakStatementSyntax> WithNameAccessor = AccessorFactory.CreateMethod<Func<BreakStatementSyntax, IdentifierNameSyntax, BreakStatementSyntax>>(WrappedType, "WithName", Array.Empty<Type>());
        private static readonly Func<BreakStatementSyntax, IdentifierNameSyntax> NameAccessor = AccessorFactory.CreateProperty<Func<BreakStatementSyntax, IdentifierNameSyntax>>(WrappedType, "Name");

        /// <summary>
        /// This is declared without this, so it is called as
        /// BreakStatementSyntaxShimExtensions.get_AttributeLists(node) rather than as an extension
        /// method; get_Name below works the same way.
        /// </summary>
        public static SyntaxList<AttributeListSyntax> get_AttributeLists(BreakStatementSyntax wrappedInstance) =>
            AttributeListsAccessor(wrappedInstance);
        /// <summary>
        /// The params array goes to the delegate as is, so a call with no items passes an empty
        /// array, not null.
        /// </summary>
        public static BreakStatementSyntax AddAttributeLists(this BreakStatementSyntax wrappedInstance, params AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);
        public static bool ContainsDirective(this BreakStatementSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this BreakStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            // This reads the field of the holder closed over TNode and TArg. The first use of a
            // given pair initializes that holder, and later calls reuse its cached delegate.
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this BreakStatementSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        public static BreakStatementSyntax Update(this BreakStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxToken breakKeyword, IdentifierNameSyntax name, SyntaxToken semicolonToken) =>
            UpdateAccessor(wrappedInstance, attributeLists, breakKeyword, name, semicolonToken);
        /// <summary>
        /// This overload has no name node, and it reaches the member through the separate delegate
        /// built for this parameter list.
        /// </summary>
        public static BreakStatementSyntax Update(this BreakStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxToken breakKeyword, SyntaxToken semicolonToken) =>
            UpdateAccessor_Overload2(wrappedInstance, attributeLists, breakKeyword, semicolonToken);
        public static BreakStatementSyntax WithAttributeLists(this BreakStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);
        public static BreakStatementSyntax WithName(this BreakStatementSyntax wrappedInstance, IdentifierNameSyntax name) =>
            WithNameAccessor(wrappedInstance, name);
        public static IdentifierNameSyntax get_Name(BreakStatementSyntax wrappedInstance) =>
            NameAccessor(wrappedInstance);

        /// <summary>
        /// Each closed generic type of this class has its own static field, so there is one
        /// delegate per (TNode, TArg) pair. For example, (BlockSyntax, int) and (BlockSyntax,
        /// string) get two distinct delegates, each built no later than the first use of its pair.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<BreakStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<BreakStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[]
                {
                    typeof(TNode),
                    typeof(TArg)
                });
        }
    }
}
