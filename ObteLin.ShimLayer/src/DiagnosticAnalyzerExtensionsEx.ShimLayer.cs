/*
 * Adds a WithAnalyzers extension on Compilation. It forwards the compilation, the analyzers and
 * the options to a static WithAnalyzers method on a type found by its full name at run time, and
 * returns the resulting CompilationWithAnalyzers.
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
    public static class DiagnosticAnalyzerExtensionsEx
    {
        /// <summary>
        /// The arguments reach the resolved static method in the order given here, with no checks
        /// on this side.
        /// </summary>
        public static Microsoft.CodeAnalysis.Diagnostics.CompilationWithAnalyzers WithAnalyzers(this Microsoft.CodeAnalysis.Compilation compilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Diagnostics.DiagnosticAnalyzer> analyzers, Microsoft.CodeAnalysis.Diagnostics.AnalyzerOptions options) =>
            WithAnalyzersAccessor(compilation, analyzers, options);

        /// <summary>
        /// Declared before the accessor so it is already set when the accessor is built during
        /// static initialization.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Diagnostics.DiagnosticAnalyzerExtensions", null);
        private static readonly Func<Microsoft.CodeAnalysis.Compilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Diagnostics.DiagnosticAnalyzer>, Microsoft.CodeAnalysis.Diagnostics.AnalyzerOptions, Microsoft.CodeAnalysis.Diagnostics.CompilationWithAnalyzers> WithAnalyzersAccessor = AccessorFactory.CreateStaticMethod<Func<Microsoft.CodeAnalysis.Compilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Diagnostics.DiagnosticAnalyzer>, Microsoft.CodeAnalysis.Diagnostics.AnalyzerOptions, Microsoft.CodeAnalysis.Diagnostics.CompilationWithAnalyzers>>(WrappedType, "WithAnalyzers", Array.Empty<Type>());
    }
}
