/*
 * Forwards calls on Roslyn's ForEachStatementSyntax to delegates that AccessorFactory builds from
 * the type and a member name. They cover attribute lists, the await keyword, directive checks,
 * incremental identity, ancestor search and two forms of Update. All non-generic delegates are
 * created together the first time the class is touched, in the order their fields are declared.
 * Each public method is a single pass-through call with no checks of its own. The generic ancestor
 * search keeps one delegate per type-argument pair in a nested static class. The two Update
 * methods share a member name and are bound through separate fields whose delegate types differ.
 */
namespace ObteLin.ShimLayer
{
    public static class ForEachStatementSyntaxShimExtensions
    {
        /// <summary>
        /// Declared before every accessor field because static initializers run top to bottom; if
        /// it moved lower, the accessors above it would be built with a null type.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax);
        /// <summary>
        /// CreateProperty is used for the two property reads here and below, and each result is
        /// exposed only through the matching get_ method.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>> AttributeListsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>>>(WrappedType, "AttributeLists");
        /// <summary>
        /// Read by get_AwaitKeyword; WithAwaitKeyword below is its counterpart that produces a
        /// changed node.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, Microsoft.CodeAnalysis.SyntaxToken> AwaitKeywordAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "AwaitKeyword");
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax> AddAttributeListsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax>>(WrappedType, "AddAttributeLists", System.Array.Empty<System.Type>());
        /// <summary>
        /// The int slot carries the raw kind value exactly as the caller gives it.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, int, bool> ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());
        /// <summary>
        /// After the node come ten parts: attribute lists, await, foreach, open paren, type,
        /// identifier, in, expression, close paren and statement. Six of them are SyntaxToken, so
        /// an ordering mismatch with Update's call would still compile.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax> UpdateAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax>>(WrappedType, "Update", System.Array.Empty<System.Type>());
        /// <summary>
        /// Requests the same name, "Update", with the same empty type array as UpdateAccessor. The
        /// only argument that differs between the two calls is the delegate type, which here has no
        /// SyntaxList slot and nine parts after the node.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax> UpdateAccessor_Overload3 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax>>(WrappedType, "Update", System.Array.Empty<System.Type>());
        /// <summary>
        /// Takes a whole SyntaxList, whereas AddAttributeLists takes individual lists as an array.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax> WithAttributeListsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax>>(WrappedType, "WithAttributeLists", System.Array.Empty<System.Type>());
        /// <summary>
        /// Takes a single SyntaxToken after the node; WithAwaitKeyword passes it straight through.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax> WithAwaitKeywordAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax>>(WrappedType, "WithAwaitKeyword", System.Array.Empty<System.Type>());

        /// <summary>
        /// Each closed pair such as &lt;ForEachStatementSyntax, int&gt; gets its own static field,
        /// built on the first call with that pair and reused by later calls. A different pair
        /// builds another delegate, so the number of delegates grows with the number of distinct
        /// pairs used.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// Touches the outer WrappedType, which makes the outer class's initializers run before
            /// this lookup. The type array passes TNode then TArg.
            /// </summary>
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(ForEachStatementSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", new System.Type[]{typeof(TNode), typeof(TArg)});
        }

        /// <summary>
        /// Not an extension method, so it is called as
        /// ForEachStatementSyntaxShimExtensions.get_AttributeLists(node).
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> get_AttributeLists(Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax wrappedInstance) =>
            AttributeListsAccessor.Invoke(wrappedInstance);

        /// <summary>
        /// Also a plain static method rather than an extension; it returns the token the delegate
        /// reads from the node.
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxToken get_AwaitKeyword(Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax wrappedInstance) =>
            AwaitKeywordAccessor.Invoke(wrappedInstance);

        /// <summary>
        /// A call with no arguments passes an empty array; a call with an explicit null array
        /// passes null to the delegate.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax AddAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items) =>
            AddAttributeListsAccessor.Invoke(wrappedInstance, items);

        /// <summary>
        /// rawKind is forwarded without conversion, for example (int)SyntaxKind.IfDirectiveTrivia.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);

        /// <summary>
        /// Resolves the delegate for the current TNode and TArg from the nested store, then
        /// forwards predicate, argument and ascendOutOfTrivia in that order.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Passes other to the delegate as given, including null.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);

        /// <summary>
        /// This form starts with attribute lists and forwards ten parts to UpdateAccessor.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxToken awaitKeyword, Microsoft.CodeAnalysis.SyntaxToken forEachKeyword, Microsoft.CodeAnalysis.SyntaxToken openParenToken, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax type, Microsoft.CodeAnalysis.SyntaxToken identifier, Microsoft.CodeAnalysis.SyntaxToken inKeyword, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expression, Microsoft.CodeAnalysis.SyntaxToken closeParenToken, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax statement) =>
            UpdateAccessor.Invoke(wrappedInstance, attributeLists, awaitKeyword, forEachKeyword, openParenToken, type, identifier, inKeyword, expression, closeParenToken, statement);

        /// <summary>
        /// This form omits attribute lists and goes through UpdateAccessor_Overload3. C# overload
        /// resolution chooses between the two forms by the number and types of arguments, for
        /// example ten parts against nine.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken awaitKeyword, Microsoft.CodeAnalysis.SyntaxToken forEachKeyword, Microsoft.CodeAnalysis.SyntaxToken openParenToken, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax type, Microsoft.CodeAnalysis.SyntaxToken identifier, Microsoft.CodeAnalysis.SyntaxToken inKeyword, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expression, Microsoft.CodeAnalysis.SyntaxToken closeParenToken, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax statement) =>
            UpdateAccessor_Overload3.Invoke(wrappedInstance, awaitKeyword, forEachKeyword, openParenToken, type, identifier, inKeyword, expression, closeParenToken, statement);

        /// <summary>
        /// Replaces the node's attribute lists with the given list, as the delegate does it, and
        /// returns the delegate's result.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax WithAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor.Invoke(wrappedInstance, attributeLists);

        /// <summary>
        /// Forwards the await token to the delegate. Whether a default token is accepted there
        /// depends on that delegate, not on this method.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax WithAwaitKeyword(this Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken awaitKeyword) =>
            WithAwaitKeywordAccessor.Invoke(wrappedInstance, awaitKeyword);
    }
}
