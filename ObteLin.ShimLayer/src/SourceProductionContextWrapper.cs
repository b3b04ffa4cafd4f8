/*
 * Wraps a SourceProductionContext object whose type is found by name at run time.
 * CancellationToken, two AddSource overloads and ReportDiagnostic are forwarded to it through
 * delegates built once from that type. SourceText and Diagnostic are compile-time types passed
 * through unchanged, while the context itself stays an untyped Object. From checks an object with
 * IsInstance before wrapping it. Equality and hashing go by the held context, so any two wrappers
 * over it match.
 */
#nullable enable

using System;
using System.Collections.Concurrent;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct SourceProductionContextWrapper : IWrapper, IEquatable<SourceProductionContextWrapper>
    {
        /// <summary>
        /// Static initialisers follow declaration order, and all four accessor fields read this, so
        /// it has to stay above them.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.SourceProductionContext", null);
        /// <summary>
        /// Each IsInstance call passes this per-struct cache to CanWrap; no other wrapper struct
        /// shares it.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, Boolean> CanWrapCache = new ConcurrentDictionary<Type, Boolean>();
        private static readonly Func<Object, CancellationToken> CancellationTokenAccessor = AccessorFactory.CreateProperty<Func<Object, CancellationToken>>(WrappedType, "CancellationToken");
        private static readonly Action<Object, String, SourceText> AddSourceAccessor = AccessorFactory.CreateMethod<Action<Object, String, SourceText>>(WrappedType, "AddSource");
        /// <summary>
        /// This field looks up the same AddSource name as the one above and is told apart only by
        /// its String parameter; the suffix just keeps the field names unique.
        /// </summary>
        private static readonly Action<Object, String, String> AddSourceAccessor_Overload2 = AccessorFactory.CreateMethod<Action<Object, String, String>>(WrappedType, "AddSource");
        /// <summary>
        /// Diagnostic is used directly from Microsoft.CodeAnalysis, so ReportDiagnostic takes the
        /// compile-time type and not a wrapper.
        /// </summary>
        private static readonly Action<Object, Diagnostic> ReportDiagnosticAccessor = AccessorFactory.CreateMethod<Action<Object, Diagnostic>>(WrappedType, "ReportDiagnostic");
        private readonly Object wrappedInstance;
        private SourceProductionContextWrapper(Object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Object WrappedInstance => this.wrappedInstance;
        Object IWrapper.WrappedInstance => this.WrappedInstance;
        public override Int32 GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// Because &amp;&amp; binds first, this returns true for any IWrapper over an equal object,
        /// or when obj equals the held object itself.
        /// </summary>
        public override Boolean Equals(Object obj) => obj is IWrapper wrapper && Object.Equals(this.wrappedInstance, wrapper.WrappedInstance) || Object.Equals(this.wrappedInstance, obj);
        public Boolean Equals(SourceProductionContextWrapper other) => Object.Equals(this.wrappedInstance, other.wrappedInstance);
        public static Boolean operator ==(SourceProductionContextWrapper left, SourceProductionContextWrapper right) => Object.Equals(left.wrappedInstance, right.wrappedInstance);
        public static Boolean operator !=(SourceProductionContextWrapper left, SourceProductionContextWrapper right) => !Object.Equals(left.wrappedInstance, right.wrappedInstance);
        public CancellationToken CancellationToken => SourceProductionContextWrapper.CancellationTokenAccessor(this.wrappedInstance);
        public void AddSource(String hintName, SourceText sourceText) => SourceProductionContextWrapper.AddSourceAccessor(this.wrappedInstance, hintName, sourceText);
        /// <summary>
        /// The argument's static type chooses between this overload and the SourceText one; a bare
        /// null for the second argument does not compile without a cast.
        /// </summary>
        public void AddSource(String hintName, String source) => SourceProductionContextWrapper.AddSourceAccessor_Overload2(this.wrappedInstance, hintName, source);
        public void ReportDiagnostic(Diagnostic diagnostic) => SourceProductionContextWrapper.ReportDiagnosticAccessor(this.wrappedInstance, diagnostic);
        /// <summary>
        /// Null yields default and not an exception, so callers cannot assume a non-null
        /// WrappedInstance. Non-matching objects throw InvalidCastException with their type's full
        /// name.
        /// </summary>
        public static SourceProductionContextWrapper From(Object instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new SourceProductionContextWrapper(instance);
            }
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.SourceProductionContext'");
        }
        public static Boolean IsInstance(Object instance) => WrappedType.CanWrap(CanWrapCache, instance);
    }
}
