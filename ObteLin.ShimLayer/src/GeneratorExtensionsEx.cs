/*
 * Exposes static methods of the GeneratorExtensions type, looked up by name at run time, as
 * extension methods on the generator wrapper types. Each accessor delegate is built once from the
 * looked-up type during static initialisation. Each public method only forwards its argument to
 * one of those delegates and returns the result.
 */
#nullable enable

using System;
using System.Collections.Concurrent;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public static class GeneratorExtensionsEx
    {
        /// <summary>
        /// This field must stay first, because the accessor fields below read it during static
        /// initialisation, which runs in declaration order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.GeneratorExtensions", null);
        private static readonly Func<ISourceGeneratorWrapper, IIncrementalGeneratorWrapper> AsIncrementalGeneratorAccessor = AccessorFactory.CreateStaticMethod<Func<ISourceGeneratorWrapper, IIncrementalGeneratorWrapper>>(WrappedType, "AsIncrementalGenerator");
        private static readonly Func<IIncrementalGeneratorWrapper, ISourceGeneratorWrapper> AsSourceGeneratorAccessor = AccessorFactory.CreateStaticMethod<Func<IIncrementalGeneratorWrapper, ISourceGeneratorWrapper>>(WrappedType, "AsSourceGenerator");
        private static readonly Func<IIncrementalGeneratorWrapper, Type> GetGeneratorTypeAccessor = AccessorFactory.CreateStaticMethod<Func<IIncrementalGeneratorWrapper, Type>>(WrappedType, "GetGeneratorType");
        /// <summary>
        /// This looks up the same member name as the field above. Only the delegate's parameter
        /// type, ISourceGeneratorWrapper instead of IIncrementalGeneratorWrapper, tells the two
        /// GetGeneratorType overloads apart. The suffix just keeps the field names distinct.
        /// </summary>
        private static readonly Func<ISourceGeneratorWrapper, Type> GetGeneratorTypeAccessor_Overload2 = AccessorFactory.CreateStaticMethod<Func<ISourceGeneratorWrapper, Type>>(WrappedType, "GetGeneratorType");
        /// <summary>
        /// The delegate is typed with wrappers at both ends, so callers pass and receive wrappers,
        /// never raw generator objects.
        /// </summary>
        public static IIncrementalGeneratorWrapper AsIncrementalGenerator(this ISourceGeneratorWrapper sourceGenerator) => GeneratorExtensionsEx.AsIncrementalGeneratorAccessor(sourceGenerator);
        public static ISourceGeneratorWrapper AsSourceGenerator(this IIncrementalGeneratorWrapper incrementalGenerator) => GeneratorExtensionsEx.AsSourceGeneratorAccessor(incrementalGenerator);
        public static Type GetGeneratorType(this IIncrementalGeneratorWrapper generator) => GeneratorExtensionsEx.GetGeneratorTypeAccessor(generator);
        public static Type GetGeneratorType(this ISourceGeneratorWrapper generator) => GeneratorExtensionsEx.GetGeneratorTypeAccessor_Overload2(generator);
    }
}
