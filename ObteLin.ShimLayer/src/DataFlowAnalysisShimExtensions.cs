/*
 * Reads five results of a Roslyn DataFlowAnalysis through delegates that AccessorFactory builds
 * when the class is first used, each one bound to its property by name on DataFlowAnalysis. The
 * get_ methods are plain static methods that take the analysis as an argument and return whatever
 * the delegate reads. Nothing is cached between calls.
 */
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class DataFlowAnalysisShimExtensions
    {
        /// <summary>
        /// Declared before the accessors, because static field initializers run in textual order
        /// and each accessor reads this field.
        /// </summary>
        private static readonly Type WrappedType = typeof(DataFlowAnalysis);
        private static readonly Func<DataFlowAnalysis, ImmutableArray<ISymbol>> CapturedInsideAccessor = AccessorFactory.CreateProperty<Func<DataFlowAnalysis, ImmutableArray<ISymbol>>>(WrappedType, "CapturedInside");
        private static readonly Func<DataFlowAnalysis, ImmutableArray<ISymbol>> CapturedOutsideAccessor = AccessorFactory.CreateProperty<Func<DataFlowAnalysis, ImmutableArray<ISymbol>>>(WrappedType, "CapturedOutside");
        private static readonly Func<DataFlowAnalysis, ImmutableArray<ISymbol>> DefinitelyAssignedOnEntryAccessor = AccessorFactory.CreateProperty<Func<DataFlowAnalysis, ImmutableArray<ISymbol>>>(WrappedType, "DefinitelyAssignedOnEntry");
        private static readonly Func<DataFlowAnalysis, ImmutableArray<ISymbol>> DefinitelyAssignedOnExitAccessor = AccessorFactory.CreateProperty<Func<DataFlowAnalysis, ImmutableArray<ISymbol>>>(WrappedType, "DefinitelyAssignedOnExit");
        /// <summary>
        /// The only accessor here typed to method symbols; the other four yield general ISymbol
        /// arrays.
        /// </summary>
        private static readonly Func<DataFlowAnalysis, ImmutableArray<IMethodSymbol>> UsedLocalFunctionsAccessor = AccessorFactory.CreateProperty<Func<DataFlowAnalysis, ImmutableArray<IMethodSymbol>>>(WrappedType, "UsedLocalFunctions");

        /// <summary>
        /// Called as DataFlowAnalysisShimExtensions.get_CapturedInside(analysis), not as an
        /// extension method; the four get_ methods below follow the same form.
        /// </summary>
        public static ImmutableArray<ISymbol> get_CapturedInside(DataFlowAnalysis wrappedInstance) =>
            CapturedInsideAccessor(wrappedInstance);

        public static ImmutableArray<ISymbol> get_CapturedOutside(DataFlowAnalysis wrappedInstance) =>
            CapturedOutsideAccessor(wrappedInstance);

        public static ImmutableArray<ISymbol> get_DefinitelyAssignedOnEntry(DataFlowAnalysis wrappedInstance) =>
            DefinitelyAssignedOnEntryAccessor(wrappedInstance);

        public static ImmutableArray<ISymbol> get_DefinitelyAssignedOnExit(DataFlowAnalysis wrappedInstance) =>
            DefinitelyAssignedOnExitAccessor(wrappedInstance);

        public static ImmutableArray<IMethodSymbol> get_UsedLocalFunctions(DataFlowAnalysis wrappedInstance) =>
            UsedLocalFunctionsAccessor(wrappedInstance);
    }
}
