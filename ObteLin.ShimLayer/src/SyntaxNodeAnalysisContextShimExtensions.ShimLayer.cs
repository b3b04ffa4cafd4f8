/*
 * Reads FilterSpan, FilterTree and IsGeneratedCode from a SyntaxNodeAnalysisContext through
 * delegates built from those property names on the compile-time type. Each get_ method takes the
 * context as an ordinary argument, passes a copy of the struct to its delegate and returns the
 * result unchanged. Unlike the operation-context class, it offers no control flow graph access.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Diagnostics;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public static class SyntaxNodeAnalysisContextShimExtensions
    {
        public static Microsoft.CodeAnalysis.Text.TextSpan? get_FilterSpan(Microsoft.CodeAnalysis.Diagnostics.SyntaxNodeAnalysisContext wrappedInstance) =>
            FilterSpanAccessor(wrappedInstance);

        public static Microsoft.CodeAnalysis.SyntaxTree get_FilterTree(Microsoft.CodeAnalysis.Diagnostics.SyntaxNodeAnalysisContext wrappedInstance) =>
            FilterTreeAccessor(wrappedInstance);

        public static bool get_IsGeneratedCode(Microsoft.CodeAnalysis.Diagnostics.SyntaxNodeAnalysisContext wrappedInstance) =>
            IsGeneratedCodeAccessor(wrappedInstance);

        /// <summary>
        /// Declared before the accessors so it is already set when they are built, since static
        /// initializers run in textual order.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.Diagnostics.SyntaxNodeAnalysisContext);
        private static readonly Func<Microsoft.CodeAnalysis.Diagnostics.SyntaxNodeAnalysisContext, Microsoft.CodeAnalysis.Text.TextSpan?> FilterSpanAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.Diagnostics.SyntaxNodeAnalysisContext, Microsoft.CodeAnalysis.Text.TextSpan?>>(WrappedType, "FilterSpan");
        private static readonly Func<Microsoft.CodeAnalysis.Diagnostics.SyntaxNodeAnalysisContext, Microsoft.CodeAnalysis.SyntaxTree> FilterTreeAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.Diagnostics.SyntaxNodeAnalysisContext, Microsoft.CodeAnalysis.SyntaxTree>>(WrappedType, "FilterTree");
        private static readonly Func<Microsoft.CodeAnalysis.Diagnostics.SyntaxNodeAnalysisContext, bool> IsGeneratedCodeAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.Diagnostics.SyntaxNodeAnalysisContext, bool>>(WrappedType, "IsGeneratedCode");
    }
}
