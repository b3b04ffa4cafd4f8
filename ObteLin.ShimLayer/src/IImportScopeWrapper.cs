/*
 * Wraps an object of the Roslyn type Microsoft.CodeAnalysis.IImportScope, found by name at run
 * time, and reads its aliases, extern aliases, imports and XML namespaces through delegates built
 * once in static fields. Imports and XmlNamespaces return arrays of ImportedNamespaceOrTypeWrapper
 * and ImportedXmlNamespaceWrapper, so each element is read through that struct's own accessors.
 * Instances come from From after an IsInstance check, and equality follows the wrapped object.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct IImportScopeWrapper : IWrapper, IEquatable<IImportScopeWrapper>
    {
        /// <summary>
        /// Resolved by full name instead of typeof. It must come before the accessors, which read
        /// it during static initialization in textual order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.IImportScope");
        private static readonly Func<object, ImmutableArray<IAliasSymbol>> AliasesAccessor = AccessorFactory.CreateProperty<Func<object, ImmutableArray<IAliasSymbol>>>(WrappedType, "Aliases");
        private static readonly Func<object, ImmutableArray<IAliasSymbol>> ExternAliasesAccessor = AccessorFactory.CreateProperty<Func<object, ImmutableArray<IAliasSymbol>>>(WrappedType, "ExternAliases");
        /// <summary>
        /// The element type is the wrapper struct, so each element of Imports is already an
        /// ImportedNamespaceOrTypeWrapper when it is read.
        /// </summary>
        private static readonly Func<object, ImmutableArray<ImportedNamespaceOrTypeWrapper>> ImportsAccessor = AccessorFactory.CreateProperty<Func<object, ImmutableArray<ImportedNamespaceOrTypeWrapper>>>(WrappedType, "Imports");
        private static readonly Func<object, ImmutableArray<ImportedXmlNamespaceWrapper>> XmlNamespacesAccessor = AccessorFactory.CreateProperty<Func<object, ImmutableArray<ImportedXmlNamespaceWrapper>>>(WrappedType, "XmlNamespaces");
        /// <summary>
        /// Per-wrapper cache of IsInstance results keyed by Type, kept separate from the caches in
        /// the other wrapper structs.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
        private readonly object wrappedInstance;
        object IWrapper.WrappedInstance => wrappedInstance;

        public object WrappedInstance => wrappedInstance;

        private IImportScopeWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        /// <summary>
        /// A default wrapper hashes to 0; otherwise the hash is the wrapped object's hash, which
        /// keeps it consistent with Equals comparing wrapped objects.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        public override bool Equals(object obj) =>
            obj is IWrapper { WrappedInstance: var instance } && Equals(wrappedInstance, instance) || Equals(wrappedInstance, obj);

        public bool Equals(IImportScopeWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IImportScopeWrapper left, IImportScopeWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IImportScopeWrapper left, IImportScopeWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        public ImmutableArray<IAliasSymbol> Aliases => AliasesAccessor(wrappedInstance);
        public ImmutableArray<IAliasSymbol> ExternAliases => ExternAliasesAccessor(wrappedInstance);
        public ImmutableArray<ImportedNamespaceOrTypeWrapper> Imports => ImportsAccessor(wrappedInstance);
        public ImmutableArray<ImportedXmlNamespaceWrapper> XmlNamespaces => XmlNamespacesAccessor(wrappedInstance);

        /// <summary>
        /// Get a wrapper for the given instance. Throws, if not possible.
        /// </summary>
        public static IImportScopeWrapper From(object instance)
        {
            // A null instance gives default(IImportScopeWrapper), and property reads on it pass
            // null to the accessors.
            if (instance is null)
            {
                return default;
            }
            else if (IsInstance(instance))
            {
                return new IImportScopeWrapper(instance);
            }
            else
            {
                // The message names the runtime type that failed the IsInstance check.
                throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.IImportScope'");
            }
        }

        public static bool IsInstance(object instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}
