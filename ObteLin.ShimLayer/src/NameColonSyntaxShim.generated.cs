/*
 * Exposes members of NameColonSyntax as static and extension methods, each one forwarding to a
 * delegate that AccessorFactory builds from the wrapped type and a member name string when the
 * class is first used. The Expression getter uses a property accessor, the other members use
 * method accessors, and FirstAncestorOrSelf keeps one delegate for each pair of type arguments in
 * a nested generic class. WithExpression is declared to return a BaseExpressionColonSyntaxWrapper
 * rather than a NameColonSyntax.
 */
using System;
using System.Linq.Expressions;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class NameColonSyntaxShimExtensions
    {
        /// <summary>
        /// Static initializers run in declaration order, so this has to stay first or the accessor
        /// fields below would be created with a null type.
        /// </summary>
        static readonly Type WrappedType = typeof(NameColonSyntax);

        static readonly Func<NameColonSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax> ExpressionAccessor = AccessorFactory.CreateProperty<Func<NameColonSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax>>(WrappedType, "Expression");
        /// <summary>
        /// Not an extension method, since the node parameter has no this modifier; callers pass the
        /// node explicitly.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax get_Expression(NameColonSyntax wrappedInstance) =>
            ExpressionAccessor(wrappedInstance);

        static readonly Func<NameColonSyntax, System.Int32, Boolean> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<NameColonSyntax, System.Int32, Boolean>>(WrappedType, "ContainsDirective");
        public static Boolean ContainsDirective(this NameColonSyntax wrappedInstance, System.Int32 rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<NameColonSyntax, System.Func<TNode, TArg, Boolean>, TArg, Boolean, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<NameColonSyntax, System.Func<TNode, TArg, Boolean>, TArg, Boolean, TNode>>(WrappedType, "FirstAncestorOrSelf", new[]{typeof(TNode), typeof(TArg)});
        }
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this NameColonSyntax wrappedInstance, System.Func<TNode, TArg, Boolean> predicate, TArg argument, Boolean ascendOutOfTrivia)  where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        static readonly Func<NameColonSyntax, Microsoft.CodeAnalysis.SyntaxNode, Boolean> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<NameColonSyntax, Microsoft.CodeAnalysis.SyntaxNode, Boolean>>(WrappedType, "IsIncrementallyIdenticalTo");
        public static Boolean IsIncrementallyIdenticalTo(this NameColonSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// The delegate's declared return type is BaseExpressionColonSyntaxWrapper, so the value
        /// the wrapped call produces reaches callers typed as that wrapper.
        /// </summary>
        static readonly Func<NameColonSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, BaseExpressionColonSyntaxWrapper> WithExpressionAccessor = AccessorFactory.CreateMethod<Func<NameColonSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, BaseExpressionColonSyntaxWrapper>>(WrappedType, "WithExpression");
        /// <summary>
        /// Callers receive the wrapper, not a NameColonSyntax, and need to unwrap it to work with
        /// the node itself.
        /// </summary>
        public static BaseExpressionColonSyntaxWrapper WithExpression(this NameColonSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expression) =>
            WithExpressionAccessor(wrappedInstance, expression);
    }
}
