/*
 * Wraps an object of the Roslyn type Microsoft.CodeAnalysis.ImportedNamespaceOrType, found by name
 * at run time. Its NamespaceOrType symbol and DeclaringSyntaxReference are exposed through
 * delegates built once in static fields. IImportScopeWrapper.Imports returns arrays of this
 * struct. Apart from default values, instances come from From, which checks the object with
 * IsInstance; equality and hashing follow the wrapped object.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct ImportedNamespaceOrTypeWrapper : IWrapper, IEquatable<ImportedNamespaceOrTypeWrapper>
    {
        /// <summary>
        /// Must stay ahead of the accessor fields, whose static initializers read it in textual
        /// order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.ImportedNamespaceOrType");
        private static readonly Func<object, SyntaxReference> DeclaringSyntaxReferenceAccessor = AccessorFactory.CreateProperty<Func<object, SyntaxReference>>(WrappedType, "DeclaringSyntaxReference");
        private static readonly Func<object, INamespaceOrTypeSymbol> NamespaceOrTypeAccessor = AccessorFactory.CreateProperty<Func<object, INamespaceOrTypeSymbol>>(WrappedType, "NamespaceOrType");
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
        private readonly object wrappedInstance;
        object IWrapper.WrappedInstance => wrappedInstance;

        public object WrappedInstance => wrappedInstance;

        private ImportedNamespaceOrTypeWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Parsed as (a wrapper with an equal object) || (equal to obj itself), so a wrapper also
        /// equals its raw wrapped object.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper { WrappedInstance: var instance } && Equals(wrappedInstance, instance) || Equals(wrappedInstance, obj);

        /// <summary>
        /// Compares the wrapped objects with object.Equals, so two default wrappers are equal.
        /// </summary>
        public bool Equals(ImportedNamespaceOrTypeWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(ImportedNamespaceOrTypeWrapper left, ImportedNamespaceOrTypeWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ImportedNamespaceOrTypeWrapper left, ImportedNamespaceOrTypeWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Each read calls the accessor again; the struct stores nothing but the wrapped object.
        /// </summary>
        public SyntaxReference DeclaringSyntaxReference => DeclaringSyntaxReferenceAccessor(wrappedInstance);
        public INamespaceOrTypeSymbol NamespaceOrType => NamespaceOrTypeAccessor(wrappedInstance);

        /// <summary>
        /// Get a wrapper for the given instance. Throws, if not possible.
        /// </summary>
        public static ImportedNamespaceOrTypeWrapper From(object instance)
        {
            // Null maps to the default wrapper instead of throwing; only non-null objects that
            // fail IsInstance throw.
            if (instance is null)
            {
                return default;
            }
            else if (IsInstance(instance))
            {
                return new ImportedNamespaceOrTypeWrapper(instance);
            }
            else
            {
                throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.ImportedNamespaceOrType'");
            }
        }

        /// <summary>
        /// The check and its caching are left to the CanWrap extension, which receives this
        /// struct's own cache.
        /// </summary>
        public static bool IsInstance(object instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}
