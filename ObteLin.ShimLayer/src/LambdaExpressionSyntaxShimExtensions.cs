/*
 * Exposes members of Roslyn's LambdaExpressionSyntax through delegates that AccessorFactory builds
 * from each member's name, so callers reach those members through these static methods rather than
 * binding to them directly. Each accessor is created once, when the class's static fields are
 * initialized, and every public method only forwards its arguments to the matching delegate and
 * returns the result. Property reads are plain static methods, while the node-building and query
 * methods are extension methods on LambdaExpressionSyntax. The single generic member gets its
 * delegate from a nested generic class, which holds a separate delegate for each pairing of type
 * arguments.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;
using System;

namespace ObteLin.ShimLayer
{
    public static class LambdaExpressionSyntaxShimExtensions
    {
        /// <summary>
        /// Static field initializers run in textual order, so this field must stay above every
        /// accessor field; if it were moved below them, the accessors would be built while it is
        /// still null.
        /// </summary>
        private static readonly Type WrappedType = typeof(LambdaExpressionSyntax);
        /// <summary>
        /// Property accessors take the instance as their first delegate parameter and return the
        /// property value; the delegate type given as the generic argument fixes the signature that
        /// AccessorFactory must produce.
        /// </summary>
        private static readonly Func<LambdaExpressionSyntax, SyntaxList<AttributeListSyntax>> AttributeListsAccessor = AccessorFactory.CreateProperty<Func<LambdaExpressionSyntax, SyntaxList<AttributeListSyntax>>>(WrappedType, "AttributeLists");
        private static readonly Func<LambdaExpressionSyntax, BlockSyntax> BlockAccessor = AccessorFactory.CreateProperty<Func<LambdaExpressionSyntax, BlockSyntax>>(WrappedType, "Block");
        private static readonly Func<LambdaExpressionSyntax, ExpressionSyntax> ExpressionBodyAccessor = AccessorFactory.CreateProperty<Func<LambdaExpressionSyntax, ExpressionSyntax>>(WrappedType, "ExpressionBody");
        private static readonly Func<LambdaExpressionSyntax, SyntaxTokenList> ModifiersAccessor = AccessorFactory.CreateProperty<Func<LambdaExpressionSyntax, SyntaxTokenList>>(WrappedType, "Modifiers");
        /// <summary>
        /// Method accessors pass an empty type array because these members are not generic; the
        /// public wrapper's params array arrives here as a single array argument.
        /// </summary>
        private static readonly Func<LambdaExpressionSyntax, AttributeListSyntax[], LambdaExpressionSyntax> AddAttributeListsAccessor = AccessorFactory.CreateMethod<Func<LambdaExpressionSyntax, AttributeListSyntax[], LambdaExpressionSyntax>>(WrappedType, "AddAttributeLists", Array.Empty<Type>());
        /// <summary>
        /// This accessor and the next return AnonymousFunctionExpressionSyntax rather than
        /// LambdaExpressionSyntax, so callers of AddBlockAttributeLists and AddBlockStatements
        /// receive the base type and must cast it to use lambda-specific members.
        /// </summary>
        private static readonly Func<LambdaExpressionSyntax, AttributeListSyntax[], AnonymousFunctionExpressionSyntax> AddBlockAttributeListsAccessor = AccessorFactory.CreateMethod<Func<LambdaExpressionSyntax, AttributeListSyntax[], AnonymousFunctionExpressionSyntax>>(WrappedType, "AddBlockAttributeLists", Array.Empty<Type>());
        private static readonly Func<LambdaExpressionSyntax, StatementSyntax[], AnonymousFunctionExpressionSyntax> AddBlockStatementsAccessor = AccessorFactory.CreateMethod<Func<LambdaExpressionSyntax, StatementSyntax[], AnonymousFunctionExpressionSyntax>>(WrappedType, "AddBlockStatements", Array.Empty<Type>());
        private static readonly Func<LambdaExpressionSyntax, SyntaxToken[], LambdaExpressionSyntax> AddModifiersAccessor = AccessorFactory.CreateMethod<Func<LambdaExpressionSyntax, SyntaxToken[], LambdaExpressionSyntax>>(WrappedType, "AddModifiers", Array.Empty<Type>());
        /// <summary>
        /// The int is a raw syntax kind value rather than a SyntaxKind enum, matching the rawKind
        /// parameter of ContainsDirective below.
        /// </summary>
        private static readonly Func<LambdaExpressionSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<LambdaExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective", Array.Empty<Type>());
        private static readonly Func<LambdaExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<LambdaExpressionSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Array.Empty<Type>());
        private static readonly Func<LambdaExpressionSyntax, SyntaxToken, LambdaExpressionSyntax> WithArrowTokenAccessor = AccessorFactory.CreateMethod<Func<LambdaExpressionSyntax, SyntaxToken, LambdaExpressionSyntax>>(WrappedType, "WithArrowToken", Array.Empty<Type>());
        private static readonly Func<LambdaExpressionSyntax, SyntaxToken, LambdaExpressionSyntax> WithAsyncKeywordAccessor = AccessorFactory.CreateMethod<Func<LambdaExpressionSyntax, SyntaxToken, LambdaExpressionSyntax>>(WrappedType, "WithAsyncKeyword", Array.Empty<Type>());
        private static readonly Func<LambdaExpressionSyntax, SyntaxList<AttributeListSyntax>, LambdaExpressionSyntax> WithAttributeListsAccessor = AccessorFactory.CreateMethod<Func<LambdaExpressionSyntax, SyntaxList<AttributeListSyntax>, LambdaExpressionSyntax>>(WrappedType, "WithAttributeLists", Array.Empty<Type>());
        private static readonly Func<LambdaExpressionSyntax, BlockSyntax, LambdaExpressionSyntax> WithBlockAccessor = AccessorFactory.CreateMethod<Func<LambdaExpressionSyntax, BlockSyntax, LambdaExpressionSyntax>>(WrappedType, "WithBlock", Array.Empty<Type>());
        private static readonly Func<LambdaExpressionSyntax, CSharpSyntaxNode, LambdaExpressionSyntax> WithBodyAccessor = AccessorFactory.CreateMethod<Func<LambdaExpressionSyntax, CSharpSyntaxNode, LambdaExpressionSyntax>>(WrappedType, "WithBody", Array.Empty<Type>());
        private static readonly Func<LambdaExpressionSyntax, ExpressionSyntax, LambdaExpressionSyntax> WithExpressionBodyAccessor = AccessorFactory.CreateMethod<Func<LambdaExpressionSyntax, ExpressionSyntax, LambdaExpressionSyntax>>(WrappedType, "WithExpressionBody", Array.Empty<Type>());
        private static readonly Func<LambdaExpressionSyntax, SyntaxTokenList, LambdaExpressionSyntax> WithModifiersAccessor = AccessorFactory.CreateMethod<Func<LambdaExpressionSyntax, SyntaxTokenList, LambdaExpressionSyntax>>(WrappedType, "WithModifiers", Array.Empty<Type>());

        /// <summary>
        /// These getters have no this modifier, so they are not extension methods; call them as
        /// LambdaExpressionSyntaxShimExtensions.get_Block(node) and so on, passing the node
        /// explicitly.
        /// </summary>
        public static SyntaxList<AttributeListSyntax> get_AttributeLists(LambdaExpressionSyntax wrappedInstance) => AttributeListsAccessor(wrappedInstance);
        public static BlockSyntax get_Block(LambdaExpressionSyntax wrappedInstance) => BlockAccessor(wrappedInstance);
        public static ExpressionSyntax get_ExpressionBody(LambdaExpressionSyntax wrappedInstance) => ExpressionBodyAccessor(wrappedInstance);
        public static SyntaxTokenList get_Modifiers(LambdaExpressionSyntax wrappedInstance) => ModifiersAccessor(wrappedInstance);
        /// <summary>
        /// Because the parameter is params, a call with no items still passes an empty array, and
        /// that array goes to the accessor unchanged.
        /// </summary>
        public static LambdaExpressionSyntax AddAttributeLists(this LambdaExpressionSyntax wrappedInstance, params AttributeListSyntax[] items) => AddAttributeListsAccessor(wrappedInstance, items);
        public static AnonymousFunctionExpressionSyntax AddBlockAttributeLists(this LambdaExpressionSyntax wrappedInstance, params AttributeListSyntax[] items) => AddBlockAttributeListsAccessor(wrappedInstance, items);
        public static AnonymousFunctionExpressionSyntax AddBlockStatements(this LambdaExpressionSyntax wrappedInstance, params StatementSyntax[] items) => AddBlockStatementsAccessor(wrappedInstance, items);
        public static LambdaExpressionSyntax AddModifiers(this LambdaExpressionSyntax wrappedInstance, params SyntaxToken[] items) => AddModifiersAccessor(wrappedInstance, items);
        public static bool ContainsDirective(this LambdaExpressionSyntax wrappedInstance, int rawKind) => ContainsDirectiveAccessor(wrappedInstance, rawKind);
        /// <summary>
        /// A single static field cannot hold this delegate because its type depends on TNode and
        /// TArg, so the method reads it from the nested store closed over the same two types.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this LambdaExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }
        public static bool IsIncrementallyIdenticalTo(this LambdaExpressionSyntax wrappedInstance, SyntaxNode other) => IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        /// <summary>
        /// Roslyn syntax nodes are immutable, so the With methods return a new node and leave
        /// wrappedInstance unchanged; the caller must keep the returned value.
        /// </summary>
        public static LambdaExpressionSyntax WithArrowToken(this LambdaExpressionSyntax wrappedInstance, SyntaxToken arrowToken) => WithArrowTokenAccessor(wrappedInstance, arrowToken);
        public static LambdaExpressionSyntax WithAsyncKeyword(this LambdaExpressionSyntax wrappedInstance, SyntaxToken asyncKeyword) => WithAsyncKeywordAccessor(wrappedInstance, asyncKeyword);
        public static LambdaExpressionSyntax WithAttributeLists(this LambdaExpressionSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) => WithAttributeListsAccessor(wrappedInstance, attributeLists);
        public static LambdaExpressionSyntax WithBlock(this LambdaExpressionSyntax wrappedInstance, BlockSyntax block) => WithBlockAccessor(wrappedInstance, block);
        /// <summary>
        /// WithBody takes a CSharpSyntaxNode, so one call can set either a block body or an
        /// expression body, whereas WithBlock and WithExpressionBody each accept only one kind.
        /// </summary>
        public static LambdaExpressionSyntax WithBody(this LambdaExpressionSyntax wrappedInstance, CSharpSyntaxNode body) => WithBodyAccessor(wrappedInstance, body);
        public static LambdaExpressionSyntax WithExpressionBody(this LambdaExpressionSyntax wrappedInstance, ExpressionSyntax expressionBody) => WithExpressionBodyAccessor(wrappedInstance, expressionBody);
        public static LambdaExpressionSyntax WithModifiers(this LambdaExpressionSyntax wrappedInstance, SyntaxTokenList modifiers) => WithModifiersAccessor(wrappedInstance, modifiers);

        /// <summary>
        /// The runtime keeps a separate copy of this class's static field for each closed pair of
        /// TNode and TArg, so each pair builds its delegate once, no later than its first use.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Unlike the other accessors, this one passes TNode and TArg as the type array, which
            /// gives the factory the type arguments for the generic FirstAncestorOrSelf; for
            /// example, FirstAncestorOrSelf&lt;BlockSyntax, int&gt; yields { typeof(BlockSyntax),
            /// typeof(int) }.
            /// </summary>
            public static readonly Func<LambdaExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<LambdaExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[] { typeof(TNode), typeof(TArg) });
        }
    }
}
