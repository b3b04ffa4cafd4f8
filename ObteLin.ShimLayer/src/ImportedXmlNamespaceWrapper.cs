/*
 * Wraps an object of the Roslyn type Microsoft.CodeAnalysis.ImportedXmlNamespace, found by name at
 * run time. Its XmlNamespace string and DeclaringSyntaxReference are exposed through delegates
 * built once in static fields. IImportScopeWrapper.XmlNamespaces returns arrays of this struct.
 * Apart from default values, From is the only way to build one, and equality and hashing go by the
 * wrapped object.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct ImportedXmlNamespaceWrapper : IWrapper, IEquatable<ImportedXmlNamespaceWrapper>
    {
        /// <summary>
        /// Declared first among the statics, because the accessor initializers below read it and
        /// static initializers run in textual order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.ImportedXmlNamespace");
        private static readonly Func<object, SyntaxReference> DeclaringSyntaxReferenceAccessor = AccessorFactory.CreateProperty<Func<object, SyntaxReference>>(WrappedType, "DeclaringSyntaxReference");
        private static readonly Func<object, string> XmlNamespaceAccessor = AccessorFactory.CreateProperty<Func<object, string>>(WrappedType, "XmlNamespace");
        /// <summary>
        /// Holds this struct's IsInstance results, kept apart from the caches of the other
        /// wrappers.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
        private readonly object wrappedInstance;
        object IWrapper.WrappedInstance => wrappedInstance;

        public object WrappedInstance => wrappedInstance;

        private ImportedXmlNamespaceWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Also true when obj is the raw wrapped object, and when a default wrapper is compared
        /// with null.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper { WrappedInstance: var instance } && Equals(wrappedInstance, instance) || Equals(wrappedInstance, obj);

        public bool Equals(ImportedXmlNamespaceWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(ImportedXmlNamespaceWrapper left, ImportedXmlNamespaceWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ImportedXmlNamespaceWrapper left, ImportedXmlNamespaceWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        public SyntaxReference DeclaringSyntaxReference => DeclaringSyntaxReferenceAccessor(wrappedInstance);
        public string XmlNamespace => XmlNamespaceAccessor(wrappedInstance);

        /// <summary>
        /// Get a wrapper for the given instance. Throws, if not possible.
        /// </summary>
        public static ImportedXmlNamespaceWrapper From(object instance)
        {
            // Null gives the default wrapper; a non-null object of another type reaches the throw
            // below.
            if (instance is null)
            {
                return default;
            }
            else if (IsInstance(instance))
            {
                return new ImportedXmlNamespaceWrapper(instance);
            }
            else
            {
                throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.ImportedXmlNamespace'");
            }
        }

        /// <summary>
        /// Passes the static cache, so repeated checks go through CanWrap with the same dictionary.
        /// </summary>
        public static bool IsInstance(object instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}
