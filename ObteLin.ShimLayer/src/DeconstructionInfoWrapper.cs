/*
 * Wraps an object of the Roslyn type named Microsoft.CodeAnalysis.CSharp.DeconstructionInfo, which
 * is located at runtime by its name. Struct properties read Conversion, Method and Nested through
 * delegates bound by member name. From is the only way to build a non-default wrapper; it checks
 * the runtime type with IsInstance, whose answers are kept per Type in CanWrapCache. Equality and
 * hashing defer entirely to the wrapped object, so two wrappers match exactly when their instances
 * are equal.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct DeconstructionInfoWrapper : IWrapper, IEquatable<DeconstructionInfoWrapper>
    {
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.DeconstructionInfo");
        /// <summary>
        /// Shared by every call to IsInstance; ConcurrentDictionary lets concurrent threads read
        /// and fill it.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<object, Conversion?> ConversionAccessor =
            AccessorFactory.CreateProperty<Func<object, Conversion?>>(WrappedType, "Conversion");
        private static readonly Func<object, IMethodSymbol> MethodAccessor =
            AccessorFactory.CreateProperty<Func<object, IMethodSymbol>>(WrappedType, "Method");
        private static readonly Func<object, ImmutableArray<DeconstructionInfoWrapper>> NestedAccessor =
            AccessorFactory.CreateProperty<Func<object, ImmutableArray<DeconstructionInfoWrapper>>>(WrappedType, "Nested");

        private readonly object wrappedInstance;

        public object WrappedInstance => this.wrappedInstance;
        object IWrapper.WrappedInstance => this.wrappedInstance;

        public Conversion? Conversion => ConversionAccessor(this.wrappedInstance);
        public IMethodSymbol Method => MethodAccessor(this.wrappedInstance);
        public ImmutableArray<DeconstructionInfoWrapper> Nested => NestedAccessor(this.wrappedInstance);

        private DeconstructionInfoWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public static DeconstructionInfoWrapper From(object instance)
        {
            // A null input yields default, a wrapper holding null, rather than an exception.
            if (instance == null)
            {
                return default;
            }
            else if (IsInstance(instance))
            {
                return new DeconstructionInfoWrapper(instance);
            }
            else
            {
                // Any other object fails, and the message names its runtime full type name.
                throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.CSharp.DeconstructionInfo'");
            }
        }

        public static bool IsInstance(object instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// The default wrapper hashes to 0, which agrees with default == default being true through
        /// object.Equals(null, null).
        /// </summary>
        public override int GetHashCode() =>
            this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Matches either another wrapper around an equal instance or the raw instance itself, so
        /// From(x).Equals(x) is true.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance)) || object.Equals(this.wrappedInstance, obj);

        public bool Equals(DeconstructionInfoWrapper other) =>
            object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(DeconstructionInfoWrapper left, DeconstructionInfoWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(DeconstructionInfoWrapper left, DeconstructionInfoWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);
    }
}
