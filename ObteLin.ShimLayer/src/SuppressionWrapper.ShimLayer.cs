/*
 * Wraps a suppression object whose type is resolved by its full name at run time, exposing its
 * descriptor and suppressed diagnostic, plus a static Create that builds a new one. From checks
 * and wraps an existing object. Create forwards a descriptor wrapper and a diagnostic to the
 * type's static Create and hands back a SuppressionWrapper. Reads go through delegates built once
 * from the resolved type, and equality follows the wrapped reference.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Diagnostics;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct SuppressionWrapper : IWrapper, IEquatable<SuppressionWrapper>
    {
        private readonly object wrappedInstance;

        private SuppressionWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        /// <summary>
        /// Public and typed as object, the same value that IWrapper exposes.
        /// </summary>
        public object WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => wrappedInstance;

        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        public override bool Equals(object obj) =>
            (obj is IWrapper other && Equals(wrappedInstance, other.WrappedInstance))
            || Equals(wrappedInstance, obj);

        public bool Equals(SuppressionWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(SuppressionWrapper left, SuppressionWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(SuppressionWrapper left, SuppressionWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Returns the descriptor as a SuppressionDescriptorWrapper, the type the delegate is
        /// declared with.
        /// </summary>
        public SuppressionDescriptorWrapper Descriptor =>
            DescriptorAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.Diagnostic SuppressedDiagnostic =>
            SuppressedDiagnosticAccessor(wrappedInstance);

        /// <summary>
        /// Static, so it needs no existing wrapper. The descriptor stays a wrapper in the delegate
        /// call.
        /// </summary>
        public static SuppressionWrapper Create(SuppressionDescriptorWrapper descriptor, Microsoft.CodeAnalysis.Diagnostic suppressedDiagnostic) =>
            CreateAccessor(descriptor, suppressedDiagnostic);

        /// <summary>
        /// Null gives the default wrapper; an object of any other type throws InvalidCastException
        /// naming its runtime type.
        /// </summary>
        public static SuppressionWrapper From(object instance)
        {
            if (instance is null)
            {
                return default(SuppressionWrapper);
            }
            else if (IsInstance(instance))
            {
                return new SuppressionWrapper(instance);
            }
            else
            {
                throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Diagnostics.Suppression'");
            }
        }

        public static bool IsInstance(object instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Must stay first among the static fields that use it, since the three accessors read it
        /// during initialization.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Diagnostics.Suppression", null);
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<object, SuppressionDescriptorWrapper> DescriptorAccessor = AccessorFactory.CreateProperty<Func<object, SuppressionDescriptorWrapper>>(WrappedType, "Descriptor");
        private static readonly Func<object, Microsoft.CodeAnalysis.Diagnostic> SuppressedDiagnosticAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.Diagnostic>>(WrappedType, "SuppressedDiagnostic");
        /// <summary>
        /// Built with CreateStaticMethod, unlike the instance accessors above, so no target object
        /// is passed.
        /// </summary>
        private static readonly Func<SuppressionDescriptorWrapper, Microsoft.CodeAnalysis.Diagnostic, SuppressionWrapper> CreateAccessor = AccessorFactory.CreateStaticMethod<Func<SuppressionDescriptorWrapper, Microsoft.CodeAnalysis.Diagnostic, SuppressionWrapper>>(WrappedType, "Create", Array.Empty<Type>());
    }
}
