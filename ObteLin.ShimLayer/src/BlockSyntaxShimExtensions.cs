/*
 * Wraps members of Roslyn's BlockSyntax in static methods that forward to delegates built once by
 * AccessorFactory and cached in static readonly fields. It follows the same pattern as the
 * property-declaration shims. Unlike those, it also reads a property, AttributeLists, through a
 * getter delegate from CreateProperty. It also exposes an Update method that takes every part of
 * the block at once.
 */
#pragma warning disable S101
#pragma warning disable S2368
#pragma warning disable S3011
#pragma warning disable S3400
#pragma warning disable S4005
#pragma warning disable S4040
#pragma warning disable S4457

using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class BlockSyntaxShimExtensions
    {
        /// <summary>
        /// The type that every accessor in this class is resolved against, and the type of the
        /// receiver each delegate takes first.
        /// </summary>
        private static readonly Type WrappedType = typeof(BlockSyntax);

        /// <summary>
        /// CreateProperty is given only the property name. The delegate type fixes the getter
        /// shape: a BlockSyntax in and its SyntaxList&lt;AttributeListSyntax&gt; out.
        /// </summary>
        private static readonly Func<BlockSyntax, SyntaxList<AttributeListSyntax>> AttributeListsAccessor =
            AccessorFactory.CreateProperty<Func<BlockSyntax, SyntaxList<AttributeListSyntax>>>(WrappedType, "AttributeLists");
        /// <summary>
        /// This method has no this modifier, so it is not an extension method. It must be called as
        /// BlockSyntaxShimExtensions.get_AttributeLists(block).
        /// </summary>
        public static SyntaxList<AttributeListSyntax> get_AttributeLists(BlockSyntax wrappedInstance) =>
            AttributeListsAccessor(wrappedInstance);

        private static readonly Func<BlockSyntax, AttributeListSyntax[], BlockSyntax> AddAttributeListsAccessor =
            AccessorFactory.CreateMethod<Func<BlockSyntax, AttributeListSyntax[], BlockSyntax>>(WrappedType, "AddAttributeLists", Type.EmptyTypes);
        /// <summary>
        /// The items array is forwarded unchanged, whether it is empty or null.
        /// </summary>
        public static BlockSyntax AddAttributeLists(this BlockSyntax wrappedInstance, params AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);

        private static readonly Func<BlockSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<BlockSyntax, int, bool>>(WrappedType, "ContainsDirective", Type.EmptyTypes);
        /// <summary>
        /// rawKind is passed straight through as an int, without conversion or checking.
        /// </summary>
        public static bool ContainsDirective(this BlockSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Same per-pair cache as in the property-declaration shims: each closed TNode/TArg
        /// combination gets its own static field and builds its delegate on first use.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : global::Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<BlockSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<BlockSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new []{typeof(TNode), typeof(TArg)});
        }
        /// <summary>
        /// The first call with a given TNode/TArg pair builds that pair's delegate; later calls
        /// with the same pair reuse it.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this BlockSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : global::Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<BlockSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<BlockSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Type.EmptyTypes);
        public static bool IsIncrementallyIdenticalTo(this BlockSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// Update takes the attribute lists, open brace, statements and close brace in that order.
        /// The arguments are positional, and two of them are SyntaxToken, so passing the braces
        /// swapped still compiles.
        /// </summary>
        private static readonly Func<BlockSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxList<StatementSyntax>, SyntaxToken, BlockSyntax> UpdateAccessor =
            AccessorFactory.CreateMethod<Func<BlockSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxList<StatementSyntax>, SyntaxToken, BlockSyntax>>(WrappedType, "Update", Type.EmptyTypes);
        public static BlockSyntax Update(this BlockSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxToken openBraceToken, SyntaxList<StatementSyntax> statements, SyntaxToken closeBraceToken) =>
            UpdateAccessor(wrappedInstance, attributeLists, openBraceToken, statements, closeBraceToken);

        private static readonly Func<BlockSyntax, SyntaxList<AttributeListSyntax>, BlockSyntax> WithAttributeListsAccessor =
            AccessorFactory.CreateMethod<Func<BlockSyntax, SyntaxList<AttributeListSyntax>, BlockSyntax>>(WrappedType, "WithAttributeLists", Type.EmptyTypes);
        /// <summary>
        /// Replaces only the attribute lists. Update is the route for replacing the braces and
        /// statements as well.
        /// </summary>
        public static BlockSyntax WithAttributeLists(this BlockSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);
    }
}
