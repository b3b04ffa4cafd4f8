/*
 * Builds delegates that call members of the runtime type held in WrappedType on a node typed only
 * as ExpressionSyntax. The public methods of the struct call these delegates instead of calling
 * the node directly. AccessorFactory.CreateMethod creates each one from the resolved type, a
 * member name and a Func signature. That signature takes the node first, then the method's own
 * arguments, and ends with the result type. Where the declared result is
 * WithExpressionSyntaxWrapper, callers get a wrapped node back and can chain further calls.
 */
#pragma warning disable

using System;
using System.Collections.Concurrent;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Text;

namespace ObteLin.ShimLayer
{
    public partial struct WithExpressionSyntaxWrapper
    {
        /// <summary>
        /// Signature (node, other) to bool, used by IsIncrementallyIdenticalTo.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// A nested generic class gives each distinct TNode and TArg pair its own static field. The
        /// delegate for that pair is built when the pair is first used and reused afterwards. A
        /// single field could not hold delegates whose types differ per pair.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode: Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// Both type arguments are passed with the method name. The delegate takes node,
            /// predicate, argument and ascendOutOfTrivia in that order.
            /// </summary>
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        /// <summary>
        /// The items arrive as one array parameter, matching the params array on the public
        /// AddInitializerExpressions.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax[], WithExpressionSyntaxWrapper> AddInitializerExpressionsAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax[], WithExpressionSyntaxWrapper>>(WrappedType, "AddInitializerExpressions");
        /// <summary>
        /// Takes the raw kind as a plain int and returns whether such a directive is present.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, int, bool> ContainsDirectiveAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective");
        /// <summary>
        /// Parameter order is expression, keyword token, initializer, and Update passes its
        /// arguments in that same order.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax, WithExpressionSyntaxWrapper> UpdateAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax, WithExpressionSyntaxWrapper>>(WrappedType, "Update");
        /// <summary>
        /// Each of the three With delegates takes the node and one replacement part and returns a
        /// wrapped node.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, WithExpressionSyntaxWrapper> WithExpressionAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, WithExpressionSyntaxWrapper>>(WrappedType, "WithExpression");
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax, WithExpressionSyntaxWrapper> WithInitializerAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax, WithExpressionSyntaxWrapper>>(WrappedType, "WithInitializer");
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, WithExpressionSyntaxWrapper> WithWithKeywordAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, WithExpressionSyntaxWrapper>>(WrappedType, "WithWithKeyword");
    }
}
#pragma warning restore
