/*
 * Wraps a suppression analysis context held as an object, with the context type looked up by its
 * full name at run time. From validates and wraps the object, and the properties and two methods
 * then forward it to delegates built once from that type and a member name. Through
 * ReportedDiagnostics, GetSemanticModel and ReportSuppression, a suppressor can read the reported
 * diagnostics, get a semantic model for a tree and report a SuppressionWrapper back without naming
 * the underlying types. Equality and hashing follow the wrapped reference only.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Diagnostics;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct SuppressionAnalysisContextWrapper : IWrapper, IEquatable<SuppressionAnalysisContextWrapper>
    {
        /// <summary>
        /// Null only in the default wrapper, which From returns for a null input.
        /// </summary>
        private readonly object wrappedInstance;

        private SuppressionAnalysisContextWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => wrappedInstance;

        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// True for another wrapper of any type holding an equal instance, or for the raw context
        /// itself. The two-argument Equals is object.Equals, so a null on either side does not
        /// throw.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper other && Equals(wrappedInstance, other.WrappedInstance))
            || Equals(wrappedInstance, obj);

        public bool Equals(SuppressionAnalysisContextWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(SuppressionAnalysisContextWrapper left, SuppressionAnalysisContextWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(SuppressionAnalysisContextWrapper left, SuppressionAnalysisContextWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        public System.Threading.CancellationToken CancellationToken =>
            CancellationTokenAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.Compilation Compilation =>
            CompilationAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.Diagnostics.AnalyzerOptions Options =>
            OptionsAccessor(wrappedInstance);

        /// <summary>
        /// Fetched through the accessor on every read; nothing is stored in the wrapper.
        /// </summary>
        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Diagnostic> ReportedDiagnostics =>
            ReportedDiagnosticsAccessor(wrappedInstance);

        /// <summary>
        /// The tree is passed through as the delegate's second argument, with no checks here.
        /// </summary>
        public Microsoft.CodeAnalysis.SemanticModel GetSemanticModel(Microsoft.CodeAnalysis.SyntaxTree syntaxTree) =>
            GetSemanticModelAccessor(wrappedInstance, syntaxTree);

        /// <summary>
        /// Takes the SuppressionWrapper itself, and the delegate signature declares that type, so
        /// no unwrapping happens in this method.
        /// </summary>
        public void ReportSuppression(SuppressionWrapper suppression) =>
            ReportSuppressionAccessor(wrappedInstance, suppression);

        /// <summary>
        /// Null yields the default wrapper. Any other object must pass IsInstance, or
        /// InvalidCastException names its runtime type.
        /// </summary>
        public static SuppressionAnalysisContextWrapper From(object instance)
        {
            if (instance is null)
            {
                return default(SuppressionAnalysisContextWrapper);
            }
            else if (IsInstance(instance))
            {
                return new SuppressionAnalysisContextWrapper(instance);
            }
            else
            {
                throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Diagnostics.SuppressionAnalysisContext'");
            }
        }

        public static bool IsInstance(object instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Kept above the accessors, which need it when the static fields initialize in order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Diagnostics.SuppressionAnalysisContext", null);
        /// <summary>
        /// Each wrapper type has its own dictionary, so what CanWrap keeps per Type for this
        /// context type is not mixed with other wrappers.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<object, System.Threading.CancellationToken> CancellationTokenAccessor = AccessorFactory.CreateProperty<Func<object, System.Threading.CancellationToken>>(WrappedType, "CancellationToken");
        private static readonly Func<object, Microsoft.CodeAnalysis.Compilation> CompilationAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.Compilation>>(WrappedType, "Compilation");
        private static readonly Func<object, Microsoft.CodeAnalysis.Diagnostics.AnalyzerOptions> OptionsAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.Diagnostics.AnalyzerOptions>>(WrappedType, "Options");
        private static readonly Func<object, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Diagnostic>> ReportedDiagnosticsAccessor = AccessorFactory.CreateProperty<Func<object, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Diagnostic>>>(WrappedType, "ReportedDiagnostics");
        private static readonly Func<object, Microsoft.CodeAnalysis.SyntaxTree, Microsoft.CodeAnalysis.SemanticModel> GetSemanticModelAccessor = AccessorFactory.CreateMethod<Func<object, Microsoft.CodeAnalysis.SyntaxTree, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "GetSemanticModel", Array.Empty<Type>());
        private static readonly Action<object, SuppressionWrapper> ReportSuppressionAccessor = AccessorFactory.CreateMethod<Action<object, SuppressionWrapper>>(WrappedType, "ReportSuppression", Array.Empty<Type>());
    }
}
