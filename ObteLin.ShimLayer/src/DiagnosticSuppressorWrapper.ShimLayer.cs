/*
 * Treats a DiagnosticAnalyzer as a diagnostic suppressor whose type is resolved by full name at
 * run time. From accepts an analyzer only if it passes IsInstance. Members that exist on
 * DiagnosticAnalyzer are then called directly, while SupportedSuppressions and ReportSuppressions
 * go through delegates built once from the resolved type. Those delegates are declared with
 * SuppressionDescriptorWrapper and SuppressionAnalysisContextWrapper, so callers handle only
 * wrapper types on both sides.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Diagnostics;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct DiagnosticSuppressorWrapper : IWrapper, System.IEquatable<DiagnosticSuppressorWrapper>
    {
        /// <summary>
        /// Typed as DiagnosticAnalyzer rather than object, which lets the base-class members below
        /// be called without an accessor. It is null in the default wrapper.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.Diagnostics.DiagnosticAnalyzer wrappedInstance;

        private DiagnosticSuppressorWrapper(Microsoft.CodeAnalysis.Diagnostics.DiagnosticAnalyzer wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.Diagnostics.DiagnosticAnalyzer WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => wrappedInstance;

        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        public override bool Equals(object obj) =>
            (obj is IWrapper other && Equals(wrappedInstance, other.WrappedInstance))
            || Equals(wrappedInstance, obj);

        public bool Equals(DiagnosticSuppressorWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(DiagnosticSuppressorWrapper left, DiagnosticSuppressorWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(DiagnosticSuppressorWrapper left, DiagnosticSuppressorWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// A direct call on the analyzer reference, so on a default wrapper this throws
        /// NullReferenceException, and so does Initialize.
        /// </summary>
        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.DiagnosticDescriptor> SupportedDiagnostics =>
            wrappedInstance.SupportedDiagnostics;

        public System.Collections.Immutable.ImmutableArray<SuppressionDescriptorWrapper> SupportedSuppressions =>
            SupportedSuppressionsAccessor(wrappedInstance);

        public void Initialize(Microsoft.CodeAnalysis.Diagnostics.AnalysisContext context) =>
            wrappedInstance.Initialize(context);

        /// <summary>
        /// The context stays a wrapper all the way into the delegate, whose signature takes
        /// SuppressionAnalysisContextWrapper.
        /// </summary>
        public void ReportSuppressions(SuppressionAnalysisContextWrapper context) =>
            ReportSuppressionsAccessor(wrappedInstance, context);

        /// <summary>
        /// Null returns the default wrapper. An analyzer that fails IsInstance throws
        /// InvalidCastException with its runtime type name.
        /// </summary>
        public static DiagnosticSuppressorWrapper From(Microsoft.CodeAnalysis.Diagnostics.DiagnosticAnalyzer instance)
        {
            if (instance is null)
            {
                return default(DiagnosticSuppressorWrapper);
            }
            else if (IsInstance(instance))
            {
                return new DiagnosticSuppressorWrapper(instance);
            }
            else
            {
                throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Diagnostics.DiagnosticSuppressor'");
            }
        }

        public static bool IsInstance(Microsoft.CodeAnalysis.Diagnostics.DiagnosticAnalyzer instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Must precede the two accessor fields, which read it while the static fields initialize
        /// in declaration order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Diagnostics.DiagnosticSuppressor", null);
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<Microsoft.CodeAnalysis.Diagnostics.DiagnosticAnalyzer, System.Collections.Immutable.ImmutableArray<SuppressionDescriptorWrapper>> SupportedSuppressionsAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.Diagnostics.DiagnosticAnalyzer, System.Collections.Immutable.ImmutableArray<SuppressionDescriptorWrapper>>>(WrappedType, "SupportedSuppressions");
        private static readonly Action<Microsoft.CodeAnalysis.Diagnostics.DiagnosticAnalyzer, SuppressionAnalysisContextWrapper> ReportSuppressionsAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.Diagnostics.DiagnosticAnalyzer, SuppressionAnalysisContextWrapper>>(WrappedType, "ReportSuppressions", Array.Empty<Type>());
    }
}
