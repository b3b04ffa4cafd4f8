/*
 * Exposes several EmptyStatementSyntax members as static and extension methods that call through
 * prebuilt delegates rather than binding to those members directly. Each delegate is built once,
 * while the class's static fields initialize, by passing AccessorFactory the wrapped type, a
 * member name and a delegate type whose parameters mirror that member's signature with the node
 * first. The public methods forward their arguments, in the same order, to the matching delegate
 * and return its result. The class holds no mutable state, so there is no call order to keep.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class EmptyStatementSyntaxShimExtensions
    {
        /// <summary>
        /// WrappedType must stay above the other fields: C# runs static field initializers in text
        /// order, so the accessors below would read it as null if it moved down.
        /// </summary>
        private static readonly Type WrappedType = typeof(EmptyStatementSyntax);
        private static readonly Func<EmptyStatementSyntax, SyntaxList<AttributeListSyntax>> AttributeListsAccessor = AccessorFactory.CreateProperty<Func<EmptyStatementSyntax, SyntaxList<AttributeListSyntax>>>(WrappedType, "AttributeLists");
        private static readonly Func<EmptyStatementSyntax, AttributeListSyntax[], EmptyStatementSyntax> AddAttributeListsAccessor = AccessorFactory.CreateMethod<Func<EmptyStatementSyntax, AttributeListSyntax[], EmptyStatementSyntax>>(WrappedType, "AddAttributeLists");
        private static readonly Func<EmptyStatementSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<EmptyStatementSyntax, int, bool>>(WrappedType, "ContainsDirective");
        /// <summary>
        /// A generic method needs a separate delegate for each pair of type arguments, so this
        /// nested class holds one per closed TNode/TArg pair. That delegate is created the first
        /// time the pair is used, and typeof(TNode) and typeof(TArg) are passed along with the
        /// member name.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<EmptyStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<EmptyStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        private static readonly Func<EmptyStatementSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<EmptyStatementSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        private static readonly Func<EmptyStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, EmptyStatementSyntax> UpdateAccessor = AccessorFactory.CreateMethod<Func<EmptyStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, EmptyStatementSyntax>>(WrappedType, "Update");
        private static readonly Func<EmptyStatementSyntax, SyntaxList<AttributeListSyntax>, EmptyStatementSyntax> WithAttributeListsAccessor = AccessorFactory.CreateMethod<Func<EmptyStatementSyntax, SyntaxList<AttributeListSyntax>, EmptyStatementSyntax>>(WrappedType, "WithAttributeLists");
        /// <summary>
        /// There is no this modifier here, so unlike its neighbours this is not an extension
        /// method: callers must write EmptyStatementSyntaxShimExtensions.get_AttributeLists(node).
        /// </summary>
        public static SyntaxList<AttributeListSyntax> get_AttributeLists(EmptyStatementSyntax wrappedInstance) => AttributeListsAccessor(wrappedInstance);
        public static EmptyStatementSyntax AddAttributeLists(this EmptyStatementSyntax wrappedInstance, params AttributeListSyntax[] items) => AddAttributeListsAccessor(wrappedInstance, items);
        public static bool ContainsDirective(this EmptyStatementSyntax wrappedInstance, int rawKind) => ContainsDirectiveAccessor(wrappedInstance, rawKind);
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this EmptyStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode => FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        public static bool IsIncrementallyIdenticalTo(this EmptyStatementSyntax wrappedInstance, SyntaxNode other) => IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        /// <summary>
        /// Both arguments pass through unchanged, and the node that comes back is whatever the
        /// delegate returns.
        /// </summary>
        public static EmptyStatementSyntax Update(this EmptyStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxToken semicolonToken) => UpdateAccessor(wrappedInstance, attributeLists, semicolonToken);
        public static EmptyStatementSyntax WithAttributeLists(this EmptyStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) => WithAttributeListsAccessor(wrappedInstance, attributeLists);
    }
}
