/*
 * Provides delegate-backed access to two IPreprocessingSymbol properties, MetadataToken and
 * RequiresUnsafeContext, through static get_ methods. These delegates are built by AccessorFactory
 * when the class is first initialized.
 */
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class IPreprocessingSymbolShimExtensions
    {
        /// <summary>
        /// This field has to precede the accessor fields, because static initializers run in
        /// textual order.
        /// </summary>
        private static readonly Type WrappedType = typeof(IPreprocessingSymbol);
        private static readonly Func<IPreprocessingSymbol, int> MetadataTokenAccessor = AccessorFactory.CreateProperty<Func<IPreprocessingSymbol, int>>(WrappedType, @"MetadataToken");
        public static int get_MetadataToken(IPreprocessingSymbol wrappedInstance) => MetadataTokenAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPreprocessingSymbol, bool> RequiresUnsafeContextAccessor = AccessorFactory.CreateProperty<Func<IPreprocessingSymbol, bool>>(WrappedType, @"RequiresUnsafeContext");
        public static bool get_RequiresUnsafeContext(IPreprocessingSymbol wrappedInstance) => RequiresUnsafeContextAccessor.Invoke(wrappedInstance);
    }
}
