/*
 * Exposes members of Roslyn's ExpressionStatementSyntax as static and extension methods that call
 * stored delegates instead of the members directly. Each delegate is built once, during static
 * initialization, by AccessorFactory from WrappedType, a member name and an array of generic
 * argument types. Each public method passes its arguments straight to its delegate and returns the
 * result. The generic FirstAncestorOrSelf takes its delegate from a nested generic class, so there
 * is one delegate per TNode/TArg pair. The only state shared between callers is these read-only
 * static delegates.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class ExpressionStatementSyntaxShimExtensions
    {
        /// <summary>
        /// Declared before the accessor fields because static field initializers run in textual
        /// order; placed below them, the accessor initializers would read null here.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax);

        /// <summary>
        /// If this or any other AccessorFactory call in the initializers throws, type
        /// initialization fails, and every method of this class then throws
        /// TypeInitializationException.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>> AttributeListsAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>>>(WrappedType, "AttributeLists");

        /// <summary>
        /// The delegate takes the params array as its second argument, which matches how
        /// AddAttributeLists forwards its items.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax> AddAttributeListsAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax>>(WrappedType, "AddAttributeLists", Type.EmptyTypes);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax, int, bool>>(WrappedType, "ContainsDirective", Type.EmptyTypes);

        /// <summary>
        /// Static fields of a generic class exist once per closed type, so a pair such as
        /// &lt;BlockSyntax, int&gt; and a pair such as &lt;IfStatementSyntax, int&gt; each get and
        /// cache their own delegate. The Type array carries TNode and TArg, where the non-generic
        /// accessors pass Type.EmptyTypes.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[] {typeof(TNode), typeof(TArg)});
        }

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Type.EmptyTypes);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax> UpdateAccessor_Overload2 =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax>>(WrappedType, "Update", Type.EmptyTypes);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax> WithAttributeListsAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax>>(WrappedType, "WithAttributeLists", Type.EmptyTypes);

        /// <summary>
        /// Has no this modifier, so unlike the other methods it is called as
        /// ExpressionStatementSyntaxShimExtensions.get_AttributeLists(node), not on the node
        /// itself.
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> get_AttributeLists(Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax wrappedInstance)
        {
            return AttributeListsAccessor(wrappedInstance);
        }

        /// <summary>
        /// The params array reaches the delegate unchanged; a call with no items passes an empty
        /// array, not null.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax AddAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items)
        {
            return AddAttributeListsAccessor(wrappedInstance, items);
        }

        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        /// <summary>
        /// TNode and TArg choose which cached delegate runs. The predicate, argument and
        /// ascendOutOfTrivia flag are forwarded in the order the delegate type declares them.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        /// <summary>
        /// Attribute lists, expression and semicolon token are replaced together in one call,
        /// passed in the same order as the delegate's parameters.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expression, Microsoft.CodeAnalysis.SyntaxToken semicolonToken)
        {
            return UpdateAccessor_Overload2(wrappedInstance, attributeLists, expression, semicolonToken);
        }

        /// <summary>
        /// Forwards the new attribute lists to the delegate and returns the node it produces.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax WithAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists)
        {
            return WithAttributeListsAccessor(wrappedInstance, attributeLists);
        }
    }
}
