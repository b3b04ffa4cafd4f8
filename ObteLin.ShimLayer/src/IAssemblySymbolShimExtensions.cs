/*
 * Exposes three members of Roslyn's IAssemblySymbol through delegates that AccessorFactory builds
 * once, by member name, when the class is first initialized. Each public method just invokes its
 * cached delegate on the given symbol and returns the result unchanged. Only GetForwardedTypes is
 * an extension method; the two get_ methods take the symbol as an ordinary argument and must be
 * called as plain static methods.
 */
using ObteLin.ShimLayer.Common;
namespace ObteLin.ShimLayer
{
    public static class IAssemblySymbolShimExtensions
    {
        /// <summary>
        /// Declared ahead of the accessor fields because static initializers run in textual order;
        /// moved below them, it would still be null when those delegates are built from it.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.IAssemblySymbol);
        private static readonly Func<Microsoft.CodeAnalysis.IAssemblySymbol, int> MetadataTokenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IAssemblySymbol, int>>(WrappedType, "MetadataToken");
        private static readonly Func<Microsoft.CodeAnalysis.IAssemblySymbol, bool> RequiresUnsafeContextAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IAssemblySymbol, bool>>(WrappedType, "RequiresUnsafeContext");
        private static readonly Func<Microsoft.CodeAnalysis.IAssemblySymbol, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.INamedTypeSymbol>> GetForwardedTypesAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.IAssemblySymbol, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.INamedTypeSymbol>>>(WrappedType, "GetForwardedTypes");

        public static int get_MetadataToken(Microsoft.CodeAnalysis.IAssemblySymbol wrappedInstance) =>
            MetadataTokenAccessor(wrappedInstance);

        public static bool get_RequiresUnsafeContext(Microsoft.CodeAnalysis.IAssemblySymbol wrappedInstance) =>
            RequiresUnsafeContextAccessor(wrappedInstance);

        public static System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.INamedTypeSymbol> GetForwardedTypes(this Microsoft.CodeAnalysis.IAssemblySymbol wrappedInstance) =>
            GetForwardedTypesAccessor(wrappedInstance);
    }
}
