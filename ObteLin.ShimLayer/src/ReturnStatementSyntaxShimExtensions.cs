/*
 * Exposes members of Roslyn's ReturnStatementSyntax as static and extension methods that call
 * through delegates instead of binding to those members directly. AccessorFactory builds each
 * delegate from the wrapped type and a member name string. The non-generic delegates are all built
 * together while the class's static fields are initialized. Each public method only passes its
 * arguments to its own delegate and returns what comes back. The generic FirstAncestorOrSelf needs
 * a separate delegate for every type-argument pair, so it keeps them in a nested generic class
 * rather than a single field.
 */
using System;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;
namespace ObteLin.ShimLayer
{
    /// <summary>
    /// If AccessorFactory throws while any field below is being initialized, the runtime wraps that
    /// in a TypeInitializationException, and every later use of this class fails too, not just the
    /// member whose name could not be resolved.
    /// </summary>
    public static class ReturnStatementSyntaxShimExtensions
    {
        /// <summary>
        /// Must stay declared above the accessor fields. Static field initializers run in textual
        /// order, so an accessor declared earlier would read this field while it is still null.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax);
        /// <summary>
        /// Built with CreateProperty from the property name alone, where the method accessors below
        /// use CreateMethod with a type array as well.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>> AttributeListsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>>>(WrappedType, "AttributeLists");
        /// <summary>
        /// Not an extension method, since the parameter has no this. Call it as
        /// ReturnStatementSyntaxShimExtensions.get_AttributeLists(node), not as
        /// node.get_AttributeLists().
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> get_AttributeLists(Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax wrappedInstance) => AttributeListsAccessor.Invoke(wrappedInstance);
        /// <summary>
        /// Passes an empty type array, where the generic FirstAncestorOrSelf accessor passes
        /// typeof(TNode) and typeof(TArg).
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax> AddAttributeListsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax>>(WrappedType, "AddAttributeLists", System.Array.Empty<System.Type>());
        /// <summary>
        /// Because items is params, a call with no lists forwards an empty array rather than null.
        /// The result is the node the delegate returns, and wrappedInstance is left as it was,
        /// because Roslyn syntax nodes are immutable.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax AddAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items) => AddAttributeListsAccessor.Invoke(wrappedInstance, items);
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax, int, bool> ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        /// <summary>
        /// rawKind reaches the delegate unchanged as an int, so callers convert a SyntaxKind
        /// themselves with a cast such as (int)kind.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax wrappedInstance, int rawKind) => ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);
        /// <summary>
        /// One non-generic field cannot hold a delegate for every TNode/TArg choice. Each closed
        /// form of this nested class therefore holds its own field, created once when that form is
        /// initialized. For example, &lt;BlockSyntax, int&gt; and &lt;IfStatementSyntax, int&gt;
        /// get separate delegates, and a failure while building one breaks only that pair.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode: Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(ReturnStatementSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", new System.Type[]{typeof(TNode), typeof(TArg)});
        }
        /// <summary>
        /// The first call with a new type pair pays for building its delegate, and later calls with
        /// the same pair reuse it.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
            => ReturnStatementSyntaxShimExtensions.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) => IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax> UpdateAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax>>(WrappedType, "Update", System.Array.Empty<System.Type>());
        /// <summary>
        /// Arguments are forwarded in the order attribute lists, return keyword, expression,
        /// semicolon. Both tokens are SyntaxToken, so swapping them would still compile but would
        /// put each token in the other's slot.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxToken returnKeyword, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expression, Microsoft.CodeAnalysis.SyntaxToken semicolonToken) => UpdateAccessor.Invoke(wrappedInstance, attributeLists, returnKeyword, expression, semicolonToken);
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax> WithAttributeListsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax>>(WrappedType, "WithAttributeLists", System.Array.Empty<System.Type>());
        /// <summary>
        /// Unlike AddAttributeLists, which appends, this replaces the node's whole attribute list
        /// collection with attributeLists.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax WithAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.ReturnStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists) => WithAttributeListsAccessor.Invoke(wrappedInstance, attributeLists);
    }
}
