/*
 * Gives typed access to an additional-file analysis context that is held only as an object, with
 * the context type resolved at run time by its full name. From checks an object against that type
 * and wraps it. Each property and ReportDiagnostic then pass the stored object to a delegate,
 * built once from the resolved type and a member name when the struct's static fields initialize.
 * The struct holds nothing but the wrapped reference, so copying it is cheap, and equality and
 * hashing follow that reference.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Diagnostics;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct AdditionalFileAnalysisContextWrapper : IWrapper, IEquatable<AdditionalFileAnalysisContextWrapper>
    {
        /// <summary>
        /// Null only in the default value, which From also returns for a null input.
        /// </summary>
        private readonly object wrappedInstance;

        private AdditionalFileAnalysisContextWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Default wrappers hash to 0, which agrees with equality, since two null instances count
        /// as equal.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// A wrapper equals any other wrapper, of any type, holding an equal instance, and also the
        /// raw instance itself, so wrapper.Equals(context) is true for the context it wraps. The
        /// two-argument Equals here is the static object.Equals, which accepts null on either side.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper other && Equals(wrappedInstance, other.WrappedInstance))
            || Equals(wrappedInstance, obj);

        public bool Equals(AdditionalFileAnalysisContextWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(AdditionalFileAnalysisContextWrapper left, AdditionalFileAnalysisContextWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(AdditionalFileAnalysisContextWrapper left, AdditionalFileAnalysisContextWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        public Microsoft.CodeAnalysis.AdditionalText AdditionalFile =>
            AdditionalFileAccessor(wrappedInstance);

        public System.Threading.CancellationToken CancellationToken =>
            CancellationTokenAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.Compilation Compilation =>
            CompilationAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.Text.TextSpan? FilterSpan =>
            FilterSpanAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.Diagnostics.AnalyzerOptions Options =>
            OptionsAccessor(wrappedInstance);

        public void ReportDiagnostic(Microsoft.CodeAnalysis.Diagnostic diagnostic) =>
            ReportDiagnosticAccessor(wrappedInstance, diagnostic);

        /// <summary>
        /// Null gives the default wrapper rather than an exception. An object of another type
        /// throws InvalidCastException naming its runtime type; passing a string, for example,
        /// reports 'System.String'.
        /// </summary>
        public static AdditionalFileAnalysisContextWrapper From(object instance)
        {
            if (instance is null)
            {
                return default(AdditionalFileAnalysisContextWrapper);
            }
            else if (IsInstance(instance))
            {
                return new AdditionalFileAnalysisContextWrapper(instance);
            }
            else
            {
                throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Diagnostics.AdditionalFileAnalysisContext'");
            }
        }

        /// <summary>
        /// The type test is done by CanWrap, which receives this struct's own dictionary along with
        /// the instance.
        /// </summary>
        public static bool IsInstance(object instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Static fields initialize in declaration order, so this must stay above the accessors
        /// below, which all read it while they are built.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Diagnostics.AdditionalFileAnalysisContext", null);
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<object, Microsoft.CodeAnalysis.AdditionalText> AdditionalFileAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.AdditionalText>>(WrappedType, "AdditionalFile");
        private static readonly Func<object, System.Threading.CancellationToken> CancellationTokenAccessor = AccessorFactory.CreateProperty<Func<object, System.Threading.CancellationToken>>(WrappedType, "CancellationToken");
        private static readonly Func<object, Microsoft.CodeAnalysis.Compilation> CompilationAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.Compilation>>(WrappedType, "Compilation");
        private static readonly Func<object, Microsoft.CodeAnalysis.Text.TextSpan?> FilterSpanAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.Text.TextSpan?>>(WrappedType, "FilterSpan");
        private static readonly Func<object, Microsoft.CodeAnalysis.Diagnostics.AnalyzerOptions> OptionsAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.Diagnostics.AnalyzerOptions>>(WrappedType, "Options");
        /// <summary>
        /// Built with CreateMethod rather than CreateProperty; the diagnostic goes in as the
        /// delegate's second argument after the wrapped object.
        /// </summary>
        private static readonly Action<object, Microsoft.CodeAnalysis.Diagnostic> ReportDiagnosticAccessor = AccessorFactory.CreateMethod<Action<object, Microsoft.CodeAnalysis.Diagnostic>>(WrappedType, "ReportDiagnostic", Array.Empty<Type>());
    }
}
