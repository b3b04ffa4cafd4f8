/*
 * Provides delegate-backed MetadataToken and RequiresUnsafeContext accessors on ISymbol, using
 * static get_ methods. AccessorFactory builds these delegates once, at type initialization.
 */
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class ISymbolShimExtensions
    {
        /// <summary>
        /// Other symbol interfaces derive from ISymbol, so these accessors accept any symbol.
        /// </summary>
        private static readonly Type WrappedType = typeof(ISymbol);
        private static readonly Func<ISymbol, int> MetadataTokenAccessor = AccessorFactory.CreateProperty<Func<ISymbol, int>>(WrappedType, @"MetadataToken");
        public static int get_MetadataToken(ISymbol wrappedInstance) => MetadataTokenAccessor.Invoke(wrappedInstance);
        private static readonly Func<ISymbol, bool> RequiresUnsafeContextAccessor = AccessorFactory.CreateProperty<Func<ISymbol, bool>>(WrappedType, @"RequiresUnsafeContext");
        public static bool get_RequiresUnsafeContext(ISymbol wrappedInstance) => RequiresUnsafeContextAccessor.Invoke(wrappedInstance);
    }
}
