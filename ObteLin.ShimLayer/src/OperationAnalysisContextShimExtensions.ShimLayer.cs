/*
 * Reaches four members of OperationAnalysisContext (FilterSpan, FilterTree, IsGeneratedCode and
 * GetControlFlowGraph) through delegates built from their names on the compile-time type. The
 * three get_ methods take the context as an ordinary argument. GetControlFlowGraph is an extension
 * method and returns the graph as a ControlFlowGraphWrapper. OperationAnalysisContext is a struct,
 * so each call passes a copy of it to the delegate.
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
    public static class OperationAnalysisContextShimExtensions
    {
        /// <summary>
        /// Returns the TextSpan? exactly as the delegate gives it; a null span is not replaced with
        /// a default here.
        /// </summary>
        public static Microsoft.CodeAnalysis.Text.TextSpan? get_FilterSpan(Microsoft.CodeAnalysis.Diagnostics.OperationAnalysisContext wrappedInstance) =>
            FilterSpanAccessor(wrappedInstance);

        public static Microsoft.CodeAnalysis.SyntaxTree get_FilterTree(Microsoft.CodeAnalysis.Diagnostics.OperationAnalysisContext wrappedInstance) =>
            FilterTreeAccessor(wrappedInstance);

        public static bool get_IsGeneratedCode(Microsoft.CodeAnalysis.Diagnostics.OperationAnalysisContext wrappedInstance) =>
            IsGeneratedCodeAccessor(wrappedInstance);

        /// <summary>
        /// The only extension method in this class, so it can be called as
        /// context.GetControlFlowGraph(). The graph type appears only as its wrapper in the
        /// delegate signature.
        /// </summary>
        public static ControlFlowGraphWrapper GetControlFlowGraph(this Microsoft.CodeAnalysis.Diagnostics.OperationAnalysisContext wrappedInstance) =>
            GetControlFlowGraphAccessor(wrappedInstance);

        /// <summary>
        /// Set before the accessors below, because static field initializers run in textual order.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.Diagnostics.OperationAnalysisContext);
        private static readonly Func<Microsoft.CodeAnalysis.Diagnostics.OperationAnalysisContext, Microsoft.CodeAnalysis.Text.TextSpan?> FilterSpanAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.Diagnostics.OperationAnalysisContext, Microsoft.CodeAnalysis.Text.TextSpan?>>(WrappedType, "FilterSpan");
        private static readonly Func<Microsoft.CodeAnalysis.Diagnostics.OperationAnalysisContext, Microsoft.CodeAnalysis.SyntaxTree> FilterTreeAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.Diagnostics.OperationAnalysisContext, Microsoft.CodeAnalysis.SyntaxTree>>(WrappedType, "FilterTree");
        private static readonly Func<Microsoft.CodeAnalysis.Diagnostics.OperationAnalysisContext, bool> IsGeneratedCodeAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.Diagnostics.OperationAnalysisContext, bool>>(WrappedType, "IsGeneratedCode");
        private static readonly Func<Microsoft.CodeAnalysis.Diagnostics.OperationAnalysisContext, ControlFlowGraphWrapper> GetControlFlowGraphAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Diagnostics.OperationAnalysisContext, ControlFlowGraphWrapper>>(WrappedType, "GetControlFlowGraph", Array.Empty<Type>());
    }
}
