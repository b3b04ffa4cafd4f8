/*
 * Exposes members of Roslyn's AnonymousFunctionExpressionSyntax as extension members: the Block,
 * ExpressionBody and Modifiers properties, plus the Add*, With* and query methods. Each member
 * forwards to a delegate that AccessorFactory builds from the member name. Most delegates sit in
 * static readonly fields built once when the class is initialized; FirstAncestorOrSelf's delegate
 * is built by a nested generic class for each pair of type arguments. Every shim passes its
 * receiver and arguments straight through. The Add* and With* shims return whatever node the
 * delegate returns, and because Roslyn syntax nodes are immutable, the receiver itself is left
 * unchanged.
 */
using System;
using System.Collections.Concurrent;

namespace ObteLin.ShimLayer
{
    // Original type: Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax
    public static class AnonymousFunctionExpressionSyntaxShimExtensions
    {
        /// <summary>
        /// The properties in this extension block go through the receiver on each access and
        /// nothing is cached, so two reads call the accessor twice.
        /// </summary>
        extension(Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax wrappedInstance)
        {
            // Returns whatever the Block accessor yields for the receiver. ExpressionBody below is
            // read the same way, through its own delegate.
            public Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax Block => BlockAccessor(wrappedInstance);

            public Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax ExpressionBody => ExpressionBodyAccessor(wrappedInstance);

            // SyntaxTokenList is a struct, so the list comes back by value. To change the
            // modifiers, pass a new list to WithModifiers or tokens to AddModifiers, and then use
            // the node they return.
            public Microsoft.CodeAnalysis.SyntaxTokenList Modifiers => ModifiersAccessor(wrappedInstance);
        }

        /// <summary>
        /// Because of params, callers can list attribute lists directly:
        /// node.AddBlockAttributeLists(a, b) arrives as a two-element array. A call with no items
        /// passes an empty array to the accessor, not null.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax AddBlockAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items) =>
            AddBlockAttributeListsAccessor(wrappedInstance, items);

        /// <summary>
        /// Works like AddBlockAttributeLists: the statements arrive as one array, and the returned
        /// node carries them, not the receiver.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax AddBlockStatements(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax[] items) =>
            AddBlockStatementsAccessor(wrappedInstance, items);

        /// <summary>
        /// The tokens arrive as a SyntaxToken array, which matches the array parameter of
        /// AddModifiersAccessor.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax AddModifiers(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax wrappedInstance, params Microsoft.CodeAnalysis.SyntaxToken[] items) =>
            AddModifiersAccessor(wrappedInstance, items);

        /// <summary>
        /// rawKind is the integer form of a syntax kind, for example
        /// (int)SyntaxKind.IfDirectiveTrivia, and it is passed through unchanged.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// The predicate receives argument on every call, so it can read outside state without
        /// capturing it. The delegate comes from the generic store and is built on the first call
        /// for each TNode/TArg pair.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// Each With* shim below forwards one replacement value and returns the delegate's node. To
        /// chain edits, call the next With* on the returned node, for example
        /// node.WithAsyncKeyword(t).WithBlock(b).
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax WithAsyncKeyword(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken asyncKeyword) =>
            WithAsyncKeywordAccessor(wrappedInstance, asyncKeyword);

        public static Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax WithBlock(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax block) =>
            WithBlockAccessor(wrappedInstance, block);

        /// <summary>
        /// Takes the broader CSharpSyntaxNode, whereas WithBlock takes BlockSyntax and
        /// WithExpressionBody takes ExpressionSyntax.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax WithBody(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode body) =>
            WithBodyAccessor(wrappedInstance, body);

        public static Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax WithExpressionBody(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expressionBody) =>
            WithExpressionBodyAccessor(wrappedInstance, expressionBody);

        public static Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax WithModifiers(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxTokenList modifiers) =>
            WithModifiersAccessor(wrappedInstance, modifiers);

        /// <summary>
        /// Static initializers run from top to bottom, so WrappedType must come before all the
        /// accessor fields below. The field in the nested class reads it too. Otherwise
        /// CreateProperty and CreateMethod would receive null.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax);
        /// <summary>
        /// The three CreateProperty fields take only the receiver. The CreateMethod fields that
        /// follow take the receiver first and then the method's parameters in order. Each delegate
        /// type must therefore match the shim that calls it.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax> BlockAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax>>(WrappedType, "Block");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax> ExpressionBodyAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax>>(WrappedType, "ExpressionBody");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList> ModifiersAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList>>(WrappedType, "Modifiers");
        /// <summary>
        /// The array parameter type here corresponds to the params array of AddBlockAttributeLists,
        /// and the return type is the node type itself.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax> AddBlockAttributeListsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax>>(WrappedType, "AddBlockAttributeLists");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax> AddBlockStatementsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax>>(WrappedType, "AddBlockStatements");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken[], Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax> AddModifiersAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken[], Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax>>(WrappedType, "AddModifiers");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, int , bool > ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, int , bool >>(WrappedType, "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax> WithAsyncKeywordAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax>>(WrappedType, "WithAsyncKeyword");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax> WithBlockAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax>>(WrappedType, "WithBlock");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax> WithBodyAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax>>(WrappedType, "WithBody");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax> WithExpressionBodyAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax>>(WrappedType, "WithExpressionBody");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax> WithModifiersAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax>>(WrappedType, "WithModifiers");

        /// <summary>
        /// A generic class has its static fields once per closed type. So
        /// FirstAncestorOrSelf&lt;IdentifierNameSyntax, string&gt; and
        /// FirstAncestorOrSelf&lt;BlockSyntax, int&gt; each get their own delegate, built on first
        /// use of that pair.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The Type array hands TNode and TArg to CreateMethod together with the name. The
            /// delegate type fixes the parameter list.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousFunctionExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[] { typeof(TNode), typeof(TArg) });
        }
    }
}
