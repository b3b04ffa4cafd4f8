/*
 * Holds the one field that every other member reads: the wrapped node, typed as its
 * ExpressionSyntax base and exposed both typed and as an object through IWrapper.
 */
#pragma warning disable
using Microsoft.CodeAnalysis.CSharp.Syntax;


namespace ObteLin.ShimLayer
{
    public partial struct WithExpressionSyntaxWrapper
    {
        private readonly Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax wrappedInstance;

        /// <summary>
        /// Private, so callers obtain wrappers through From, FromOrDefault or the builder methods.
        /// </summary>
        private WithExpressionSyntaxWrapper(
            Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;
    }
}
#pragma warning restore
