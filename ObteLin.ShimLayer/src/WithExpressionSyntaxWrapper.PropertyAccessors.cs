/*
 * Builds getter delegates for the three parts specific to the resolved type. Each takes the held
 * node and returns the property value. The wrapper's Expression, Initializer and WithKeyword
 * properties read through them rather than through a typed property of the node.
 */
#pragma warning disable

using System;
using System.Collections.Concurrent;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public partial struct WithExpressionSyntaxWrapper
    {
        /// <summary>
        /// Getter for the operand before the with keyword, the value being copied.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax> ExpressionAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax>>(WrappedType, "Expression");
        /// <summary>
        /// Getter for the braced list of member assignments that follows the keyword.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax> InitializerAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax>>(WrappedType, "Initializer");
        /// <summary>
        /// Getter for the keyword token itself, returned as a SyntaxToken struct.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken> WithKeywordAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "WithKeyword");
    }
}
#pragma warning restore
