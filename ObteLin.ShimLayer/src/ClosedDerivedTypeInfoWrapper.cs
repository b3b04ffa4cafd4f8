/*
 * Wraps an object of the Roslyn type Microsoft.CodeAnalysis.ClosedDerivedTypeInfo, which is found
 * by name at run time. Its ClosedDerivedTypes and IsComplete values are read through delegates
 * that the static fields build once. Callers get a wrapper through From, which first checks the
 * object with IsInstance; each property read then forwards to the stored object. Equality and
 * hashing go entirely by the wrapped object.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct ClosedDerivedTypeInfoWrapper : IWrapper, IEquatable<ClosedDerivedTypeInfoWrapper>
    {
        /// <summary>
        /// Must stay above the accessor fields, because static initializers run in textual order
        /// and the accessors below would otherwise receive a null type.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.ClosedDerivedTypeInfo");
        private static readonly Func<object, ImmutableArray<INamedTypeSymbol>> ClosedDerivedTypesAccessor = AccessorFactory.CreateProperty<Func<object, ImmutableArray<INamedTypeSymbol>>>(WrappedType, "ClosedDerivedTypes");
        private static readonly Func<object, bool> IsCompleteAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsComplete");
        /// <summary>
        /// Holds the IsInstance results for this wrapper only, in a concurrent dictionary that
        /// calls on several threads can share.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
        private readonly object wrappedInstance;
        object IWrapper.WrappedInstance => wrappedInstance;

        public object WrappedInstance => wrappedInstance;

        private ClosedDerivedTypeInfoWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// A wrapper equals another wrapper around an equal object, and it also equals the raw
        /// object itself. A default wrapper equals null, because object.Equals(null, null) is true.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper { WrappedInstance: var instance } && Equals(wrappedInstance, instance) || Equals(wrappedInstance, obj);

        public bool Equals(ClosedDerivedTypeInfoWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(ClosedDerivedTypeInfoWrapper left, ClosedDerivedTypeInfoWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ClosedDerivedTypeInfoWrapper left, ClosedDerivedTypeInfoWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        public ImmutableArray<INamedTypeSymbol> ClosedDerivedTypes => ClosedDerivedTypesAccessor(wrappedInstance);
        public bool IsComplete => IsCompleteAccessor(wrappedInstance);

        /// <summary>
        /// Get a wrapper for the given instance. Throws, if not possible.
        /// </summary>
        public static ClosedDerivedTypeInfoWrapper From(object instance)
        {
            // Null yields the default wrapper, whose wrapped object is null, instead of an
            // exception.
            if (instance is null)
            {
                return default;
            }
            else if (IsInstance(instance))
            {
                return new ClosedDerivedTypeInfoWrapper(instance);
            }
            else
            {
                throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.ClosedDerivedTypeInfo'");
            }
        }

        public static bool IsInstance(object instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}
