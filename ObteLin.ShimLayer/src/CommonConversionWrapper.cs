/*
 * Wraps a Roslyn CommonConversion value held as a plain object, so callers can read its properties
 * without compiling against that type. The wrapped type is looked up by name once. Each property
 * gets a delegate, built once from that type and the property name. Every instance property then
 * passes the stored object to its delegate. Apart from default, instances come only from From,
 * which checks the object with IsInstance first.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Reflection;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public struct CommonConversionWrapper : IWrapper, IEquatable<CommonConversionWrapper>
    {
        /// <summary>
        /// Every accessor field below is built from this one, so it must stay first, since C# runs
        /// static field initializers in textual order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.CommonConversion", default(Assembly));

        /// <summary>
        /// Shared by all IsInstance calls on any thread, keyed by the runtime type of the object
        /// being checked.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Each accessor is bound to WrappedType by property name, and the delegate type fixes its
        /// return type. If building any of them throws, the static initializer fails and every
        /// later use of this struct throws TypeInitializationException.
        /// </summary>
        private static readonly Func<object, ITypeSymbol> ConstrainedToTypeAccessor = AccessorFactory.CreateProperty<Func<object, ITypeSymbol>>(WrappedType, "ConstrainedToType");

        private static readonly Func<object, bool> ExistsAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "Exists");

        private static readonly Func<object, bool> IsIdentityAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsIdentity");

        private static readonly Func<object, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsImplicit");

        private static readonly Func<object, bool> IsNullableAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsNullable");

        private static readonly Func<object, bool> IsNumericAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsNumeric");

        private static readonly Func<object, bool> IsReferenceAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsReference");

        private static readonly Func<object, bool> IsUnionAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsUnion");

        private static readonly Func<object, bool> IsUserDefinedAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsUserDefined");

        private static readonly Func<object, IMethodSymbol> MethodSymbolAccessor = AccessorFactory.CreateProperty<Func<object, IMethodSymbol>>(WrappedType, "MethodSymbol");

        /// <summary>
        /// Null in default(CommonConversionWrapper), which is also what From returns for null
        /// input.
        /// </summary>
        private readonly object wrappedInstance;

        private CommonConversionWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// A null wrapped object hashes to 0, which agrees with Equals treating any two wrappers
        /// around null as equal.
        /// </summary>
        public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Also true when obj is the raw wrapped object itself rather than a wrapper. Any IWrapper
        /// holding an equal object matches, not only this struct.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)
            || object.Equals(wrappedInstance, obj);

        public bool Equals(CommonConversionWrapper other) => object.Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(CommonConversionWrapper left, CommonConversionWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(CommonConversionWrapper left, CommonConversionWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Each property forwards the stored object to its cached delegate, with no null check made
        /// here.
        /// </summary>
        public ITypeSymbol ConstrainedToType => ConstrainedToTypeAccessor(wrappedInstance);

        public bool Exists => ExistsAccessor(wrappedInstance);

        public bool IsIdentity => IsIdentityAccessor(wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);

        public bool IsNullable => IsNullableAccessor(wrappedInstance);

        public bool IsNumeric => IsNumericAccessor(wrappedInstance);

        public bool IsReference => IsReferenceAccessor(wrappedInstance);

        public bool IsUnion => IsUnionAccessor(wrappedInstance);

        public bool IsUserDefined => IsUserDefinedAccessor(wrappedInstance);

        public IMethodSymbol MethodSymbol => MethodSymbolAccessor(wrappedInstance);

        /// <summary>
        /// Null yields the default wrapper rather than throwing. Any non-null object that
        /// IsInstance rejects throws InvalidCastException naming its runtime type.
        /// </summary>
        public static CommonConversionWrapper From(object instance)
        {
            if (instance == null)
            {
                return default(CommonConversionWrapper);
            }
            else if (IsInstance(instance))
            {
                return new CommonConversionWrapper(instance);
            }
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.CommonConversion'");
        }

        public static bool IsInstance(object instance) => WrappedType.CanWrap(CanWrapCache, instance);
    }
}
