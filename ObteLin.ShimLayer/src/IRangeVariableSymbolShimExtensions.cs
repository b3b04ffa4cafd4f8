/*
 * Provides delegate-backed access to MetadataToken and RequiresUnsafeContext on
 * IRangeVariableSymbol, through static get_ methods. AccessorFactory builds these delegates during
 * the class's type initialization.
 */
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class IRangeVariableSymbolShimExtensions
    {
        /// <summary>
        /// This field has to precede the accessor fields, because static initializers run in
        /// textual order.
        /// </summary>
        private static readonly Type WrappedType = typeof(IRangeVariableSymbol);
        private static readonly Func<IRangeVariableSymbol, int> MetadataTokenAccessor = AccessorFactory.CreateProperty<Func<IRangeVariableSymbol, int>>(WrappedType, @"MetadataToken");
        public static int get_MetadataToken(IRangeVariableSymbol wrappedInstance) => MetadataTokenAccessor.Invoke(wrappedInstance);
        private static readonly Func<IRangeVariableSymbol, bool> RequiresUnsafeContextAccessor = AccessorFactory.CreateProperty<Func<IRangeVariableSymbol, bool>>(WrappedType, @"RequiresUnsafeContext");
        public static bool get_RequiresUnsafeContext(IRangeVariableSymbol wrappedInstance) => RequiresUnsafeContextAccessor.Invoke(wrappedInstance);
    }
}
