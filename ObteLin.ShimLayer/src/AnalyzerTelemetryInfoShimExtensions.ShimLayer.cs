/*
 * Exposes five AnalyzerTelemetryInfo values through delegates built from property names rather
 * than by direct member access: the counts of additional-file, suppression, symbol-start and
 * symbol-end actions, and the Concurrent flag. Each get_ method is a plain static call that takes
 * the telemetry object and returns whatever its delegate gives back. The delegates are built once,
 * when the class's static fields initialize, from the compile-time type and the property name.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Diagnostics.Telemetry;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public static class AnalyzerTelemetryInfoShimExtensions
    {
        /// <summary>
        /// Not an extension method: callers pass the telemetry object explicitly to a method named
        /// like a property getter.
        /// </summary>
        public static int get_AdditionalFileActionsCount(Microsoft.CodeAnalysis.Diagnostics.Telemetry.AnalyzerTelemetryInfo wrappedInstance) =>
            AdditionalFileActionsCountAccessor(wrappedInstance);

        public static bool get_Concurrent(Microsoft.CodeAnalysis.Diagnostics.Telemetry.AnalyzerTelemetryInfo wrappedInstance) =>
            ConcurrentAccessor(wrappedInstance);

        public static int get_SuppressionActionsCount(Microsoft.CodeAnalysis.Diagnostics.Telemetry.AnalyzerTelemetryInfo wrappedInstance) =>
            SuppressionActionsCountAccessor(wrappedInstance);

        public static int get_SymbolEndActionsCount(Microsoft.CodeAnalysis.Diagnostics.Telemetry.AnalyzerTelemetryInfo wrappedInstance) =>
            SymbolEndActionsCountAccessor(wrappedInstance);

        public static int get_SymbolStartActionsCount(Microsoft.CodeAnalysis.Diagnostics.Telemetry.AnalyzerTelemetryInfo wrappedInstance) =>
            SymbolStartActionsCountAccessor(wrappedInstance);

        /// <summary>
        /// Taken with typeof because only the members are looked up by name. It must stay above the
        /// accessors because static fields initialize in textual order.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.Diagnostics.Telemetry.AnalyzerTelemetryInfo);
        private static readonly Func<Microsoft.CodeAnalysis.Diagnostics.Telemetry.AnalyzerTelemetryInfo, int> AdditionalFileActionsCountAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.Diagnostics.Telemetry.AnalyzerTelemetryInfo, int>>(WrappedType, "AdditionalFileActionsCount");
        private static readonly Func<Microsoft.CodeAnalysis.Diagnostics.Telemetry.AnalyzerTelemetryInfo, bool> ConcurrentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.Diagnostics.Telemetry.AnalyzerTelemetryInfo, bool>>(WrappedType, "Concurrent");
        private static readonly Func<Microsoft.CodeAnalysis.Diagnostics.Telemetry.AnalyzerTelemetryInfo, int> SuppressionActionsCountAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.Diagnostics.Telemetry.AnalyzerTelemetryInfo, int>>(WrappedType, "SuppressionActionsCount");
        private static readonly Func<Microsoft.CodeAnalysis.Diagnostics.Telemetry.AnalyzerTelemetryInfo, int> SymbolEndActionsCountAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.Diagnostics.Telemetry.AnalyzerTelemetryInfo, int>>(WrappedType, "SymbolEndActionsCount");
        private static readonly Func<Microsoft.CodeAnalysis.Diagnostics.Telemetry.AnalyzerTelemetryInfo, int> SymbolStartActionsCountAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.Diagnostics.Telemetry.AnalyzerTelemetryInfo, int>>(WrappedType, "SymbolStartActionsCount");
    }
}
