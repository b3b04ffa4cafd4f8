/*
 * Forwards members of CheckedStatementSyntax through delegates obtained from AccessorFactory. The
 * delegates for non-generic members are static read-only fields filled when the type initializes,
 * and the public methods pass their arguments on unchanged. FirstAncestorOrSelf draws on a nested
 * generic holder keyed by its two type arguments. Alongside the attribute-list members, the class
 * also forwards AddBlockAttributeLists, a separately named member with the same delegate shape as
 * AddAttributeLists.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class CheckedStatementSyntaxShimExtensions
    {
        /// <summary>
        /// Every delegate request in this class shares this type. Because all field initializers
        /// run when the type initializes, one failing request leaves every method of the class
        /// unusable, not just the one it backs.
        /// </summary>
        private static readonly Type WrappedType = typeof(CheckedStatementSyntax);
        private static readonly Func<CheckedStatementSyntax, SyntaxList<AttributeListSyntax>> AttributeListsAccessor = AccessorFactory.CreateProperty<Func<CheckedStatementSyntax, SyntaxList<AttributeListSyntax>>>(WrappedType, "AttributeLists");
        private static readonly Func<CheckedStatementSyntax, AttributeListSyntax[], CheckedStatementSyntax> AddAttributeListsAccessor = AccessorFactory.CreateMethod<Func<CheckedStatementSyntax, AttributeListSyntax[], CheckedStatementSyntax>>(WrappedType, "AddAttributeLists", Array.Empty<Type>());
        /// <summary>
        /// This has the same delegate type as AddAttributeListsAccessor, so the member name string
        /// alone decides which member each forwarder reaches.
        /// </summary>
        private static readonly Func<CheckedStatementSyntax, AttributeListSyntax[], CheckedStatementSyntax> AddBlockAttributeListsAccessor = AccessorFactory.CreateMethod<Func<CheckedStatementSyntax, AttributeListSyntax[], CheckedStatementSyntax>>(WrappedType, "AddBlockAttributeLists", Array.Empty<Type>());
        private static readonly Func<CheckedStatementSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<CheckedStatementSyntax, int, bool>>(WrappedType, "ContainsDirective", Array.Empty<Type>());
        private static readonly Func<CheckedStatementSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<CheckedStatementSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Array.Empty<Type>());
        /// <summary>
        /// This is the only Update shape here: attribute lists, keyword token and block, in the
        /// same order as the parameters of the Update forwarder below.
        /// </summary>
        private static readonly Func<CheckedStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, BlockSyntax, CheckedStatementSyntax> UpdateAccessor = AccessorFactory.CreateMethod<Func<CheckedStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, BlockSyntax, CheckedStatementSyntax>>(WrappedType, "Update", Array.Empty<Type>());
        private static readonly Func<CheckedStatementSyntax, SyntaxList<AttributeListSyntax>, CheckedStatementSyntax> WithAttributeListsAccessor = AccessorFactory.CreateMethod<Func<CheckedStatementSyntax, SyntaxList<AttributeListSyntax>, CheckedStatementSyntax>>(WrappedType, "WithAttributeLists", Array.Empty<Type>());
        /// <summary>
        /// This is a plain static method without this, so it is not offered as an extension and
        /// callers pass the node explicitly.
        /// </summary>
        public static SyntaxList<AttributeListSyntax> get_AttributeLists(CheckedStatementSyntax wrappedInstance) =>
            AttributeListsAccessor(wrappedInstance);
        public static CheckedStatementSyntax AddAttributeLists(this CheckedStatementSyntax wrappedInstance, params AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);
        /// <summary>
        /// Params are handled as in AddAttributeLists: a call with no items sends an empty array to
        /// the delegate.
        /// </summary>
        public static CheckedStatementSyntax AddBlockAttributeLists(this CheckedStatementSyntax wrappedInstance, params AttributeListSyntax[] items) =>
            AddBlockAttributeListsAccessor(wrappedInstance, items);
        public static bool ContainsDirective(this CheckedStatementSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this CheckedStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            // The first call for a new pair of type arguments builds that pair's delegate, and
            // later calls for the same pair reuse it.
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this CheckedStatementSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        public static CheckedStatementSyntax Update(this CheckedStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxToken keyword, BlockSyntax block) =>
            UpdateAccessor(wrappedInstance, attributeLists, keyword, block);
        public static CheckedStatementSyntax WithAttributeLists(this CheckedStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);

        /// <summary>
        /// There is one static field per closed (TNode, TArg) pair. For example, calls with
        /// &lt;StatementSyntax, int&gt; and &lt;StatementSyntax, bool&gt; each get their own
        /// delegate and never share one.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<CheckedStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<CheckedStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[]
                {
                    typeof(TNode),
                    typeof(TArg)
                });
        }
    }
}
