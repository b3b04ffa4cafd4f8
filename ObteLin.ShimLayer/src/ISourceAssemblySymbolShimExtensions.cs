/*
 * Wraps ISourceAssemblySymbol members with delegates built once by AccessorFactory. It offers
 * static get_ methods for MetadataToken and RequiresUnsafeContext, and a GetForwardedTypes
 * extension method that returns the delegate's result unchanged.
 */
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class ISourceAssemblySymbolShimExtensions
    {
        private static readonly Type WrappedType = typeof(ISourceAssemblySymbol);
        private static readonly Func<ISourceAssemblySymbol, int> MetadataTokenAccessor = AccessorFactory.CreateProperty<Func<ISourceAssemblySymbol, int>>(WrappedType, @"MetadataToken");
        public static int get_MetadataToken(ISourceAssemblySymbol wrappedInstance) => MetadataTokenAccessor.Invoke(wrappedInstance);
        private static readonly Func<ISourceAssemblySymbol, bool> RequiresUnsafeContextAccessor = AccessorFactory.CreateProperty<Func<ISourceAssemblySymbol, bool>>(WrappedType, @"RequiresUnsafeContext");
        public static bool get_RequiresUnsafeContext(ISourceAssemblySymbol wrappedInstance) => RequiresUnsafeContextAccessor.Invoke(wrappedInstance);
        /// <summary>
        /// The instance is the only argument, so this Func has the same shape as a property
        /// accessor. Only the call to CreateMethod instead of CreateProperty marks it as a method.
        /// </summary>
        private static readonly Func<ISourceAssemblySymbol, ImmutableArray<INamedTypeSymbol>> GetForwardedTypesAccessor = AccessorFactory.CreateMethod<Func<ISourceAssemblySymbol, ImmutableArray<INamedTypeSymbol>>>(WrappedType, @"GetForwardedTypes");
        public static ImmutableArray<INamedTypeSymbol> GetForwardedTypes(this ISourceAssemblySymbol wrappedInstance) => GetForwardedTypesAccessor.Invoke(wrappedInstance);
    }
}
