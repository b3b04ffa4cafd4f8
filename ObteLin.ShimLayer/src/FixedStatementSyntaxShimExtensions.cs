/*
 * Exposes members of Roslyn's FixedStatementSyntax as static methods that call through delegates
 * instead of binding to those members directly. AccessorFactory builds each delegate once from the
 * wrapped type and a member name, the first time the class is used, and stores it in a static
 * readonly field. A one-line public method then invokes it with its own arguments. The generic
 * FirstAncestorOrSelf needs a separate delegate for each pair of type arguments, so those
 * delegates live in a nested generic class. Nothing here checks arguments or results: whatever a
 * delegate returns or throws reaches the caller unchanged.
 */
namespace ObteLin.ShimLayer
{
    public static class FixedStatementSyntaxShimExtensions
    {
        /// <summary>
        /// This field must stay above the accessor fields. Static field initializers run in textual
        /// order, so an accessor declared before it would pass null as the wrapped type.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax);
        /// <summary>
        /// Built with CreateProperty rather than CreateMethod; the delegate takes the node and
        /// returns its attribute lists, and only get_AttributeLists reads it.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>> AttributeListsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>>>(WrappedType, "AttributeLists");
        /// <summary>
        /// This lookup and the others in the outer class pass an empty type array, while the nested
        /// store passes its two type parameters.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax> AddAttributeListsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax>>(WrappedType, "AddAttributeLists", System.Array.Empty<System.Type>());
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax, int, bool> ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());
        /// <summary>
        /// The delegate's parameters after the node follow Update's own parameter order. Update
        /// passes its arguments by position, so reordering either side would silently swap values
        /// of matching type, such as the three SyntaxToken slots, without a compile error.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.VariableDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax> UpdateAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.VariableDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax>>(WrappedType, "Update", System.Array.Empty<System.Type>());
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax> WithAttributeListsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax>>(WrappedType, "WithAttributeLists", System.Array.Empty<System.Type>());

        /// <summary>
        /// Each closed pair of type arguments gets its own copy of this static field. For example,
        /// FirstAncestorOrSelf&lt;BlockSyntax, int&gt; builds its delegate on its first call and
        /// reuses it afterwards, while &lt;BlockSyntax, string&gt; builds a separate one.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// Reads the outer WrappedType, which makes the outer class initialize first, and
            /// passes typeof(TNode) and typeof(TArg) in that order.
            /// </summary>
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(FixedStatementSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", new System.Type[]{typeof(TNode), typeof(TArg)});
        }

        /// <summary>
        /// Has no this modifier, so callers write
        /// FixedStatementSyntaxShimExtensions.get_AttributeLists(node) rather than using extension
        /// syntax.
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> get_AttributeLists(Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax wrappedInstance) =>
            AttributeListsAccessor.Invoke(wrappedInstance);

        /// <summary>
        /// When called with no lists, C# passes an empty array, not null; an explicit null array
        /// reaches the delegate as null.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax AddAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items) =>
            AddAttributeListsAccessor.Invoke(wrappedInstance, items);

        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);

        /// <summary>
        /// Picks the cached delegate for the current TNode and TArg through the nested store, then
        /// forwards predicate, argument and ascendOutOfTrivia in order.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);

        /// <summary>
        /// Forwards all six parts to UpdateAccessor in declaration order and returns whatever node
        /// the delegate produces.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxToken fixedKeyword, Microsoft.CodeAnalysis.SyntaxToken openParenToken, Microsoft.CodeAnalysis.CSharp.Syntax.VariableDeclarationSyntax declaration, Microsoft.CodeAnalysis.SyntaxToken closeParenToken, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax statement) =>
            UpdateAccessor.Invoke(wrappedInstance, attributeLists, fixedKeyword, openParenToken, declaration, closeParenToken, statement);

        public static Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax WithAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.FixedStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor.Invoke(wrappedInstance, attributeLists);
    }
}
