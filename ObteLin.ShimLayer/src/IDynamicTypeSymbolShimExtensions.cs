/*
 * Exposes members of IDynamicTypeSymbol through delegates stored in static readonly fields, each
 * built once from the wrapped type and a member name. Every public method only forwards its
 * arguments to its matching delegate and returns the result unchanged. All behaviour, including
 * what happens on null input, therefore belongs to the delegate the factory produced. Property
 * getters are plain static methods on the get_ pattern that take the instance as an ordinary
 * argument, while the method wrappers are extension methods called on an IDynamicTypeSymbol value.
 * All delegates are created during type initialization, before any of these methods can run.
 */
using System;
using System.Collections.Immutable;
using System.Threading;
using Microsoft.CodeAnalysis;

namespace ObteLin.ShimLayer
{
    public static class IDynamicTypeSymbolShimExtensions
    {
        /// <summary>
        /// Must stay declared above every accessor field. Static field initializers run in textual
        /// order, so any field placed before this one would pass a null type to the factory.
        /// </summary>
        private static readonly Type WrappedType = typeof(IDynamicTypeSymbol);

        /// <summary>
        /// Built at type initialization. If this factory call or any later one throws, the whole
        /// class fails to initialize, and every later use of any member throws
        /// TypeInitializationException, not only calls to this getter.
        /// </summary>
        private static readonly Func<IDynamicTypeSymbol, IParameterSymbol> ExtensionParameterAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<IDynamicTypeSymbol, IParameterSymbol>>(WrappedType, "ExtensionParameter");
        /// <summary>
        /// Not marked as an extension, so callers write get_ExtensionParameter(symbol) rather than
        /// symbol.ExtensionParameter. The same holds for every get_ method below.
        /// </summary>
        public static IParameterSymbol get_ExtensionParameter(IDynamicTypeSymbol wrappedInstance)
        {
            return ExtensionParameterAccessor.Invoke(wrappedInstance);
        }

        /// <summary>
        /// The Func type argument and the name string must change together. The name picks the
        /// member, and the Func type sets the parameter and return types that callers of the
        /// wrapper see.
        /// </summary>
        private static readonly Func<IDynamicTypeSymbol, bool> IsClosedAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<IDynamicTypeSymbol, bool>>(WrappedType, "IsClosed");
        public static bool get_IsClosed(IDynamicTypeSymbol wrappedInstance)
        {
            return IsClosedAccessor.Invoke(wrappedInstance);
        }

        private static readonly Func<IDynamicTypeSymbol, bool> IsExtensionAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<IDynamicTypeSymbol, bool>>(WrappedType, "IsExtension");
        public static bool get_IsExtension(IDynamicTypeSymbol wrappedInstance)
        {
            return IsExtensionAccessor.Invoke(wrappedInstance);
        }

        private static readonly Func<IDynamicTypeSymbol, bool> IsNativeIntegerTypeAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<IDynamicTypeSymbol, bool>>(WrappedType, "IsNativeIntegerType");
        public static bool get_IsNativeIntegerType(IDynamicTypeSymbol wrappedInstance)
        {
            return IsNativeIntegerTypeAccessor.Invoke(wrappedInstance);
        }

        private static readonly Func<IDynamicTypeSymbol, bool> IsReadOnlyAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<IDynamicTypeSymbol, bool>>(WrappedType, "IsReadOnly");
        public static bool get_IsReadOnly(IDynamicTypeSymbol wrappedInstance)
        {
            return IsReadOnlyAccessor.Invoke(wrappedInstance);
        }

        private static readonly Func<IDynamicTypeSymbol, bool> IsRecordAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<IDynamicTypeSymbol, bool>>(WrappedType, "IsRecord");
        public static bool get_IsRecord(IDynamicTypeSymbol wrappedInstance)
        {
            return IsRecordAccessor.Invoke(wrappedInstance);
        }

        private static readonly Func<IDynamicTypeSymbol, bool> IsRefLikeTypeAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<IDynamicTypeSymbol, bool>>(WrappedType, "IsRefLikeType");
        public static bool get_IsRefLikeType(IDynamicTypeSymbol wrappedInstance)
        {
            return IsRefLikeTypeAccessor.Invoke(wrappedInstance);
        }

        private static readonly Func<IDynamicTypeSymbol, bool> IsTupleTypeAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<IDynamicTypeSymbol, bool>>(WrappedType, "IsTupleType");
        public static bool get_IsTupleType(IDynamicTypeSymbol wrappedInstance)
        {
            return IsTupleTypeAccessor.Invoke(wrappedInstance);
        }

        private static readonly Func<IDynamicTypeSymbol, bool> IsUnionAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<IDynamicTypeSymbol, bool>>(WrappedType, "IsUnion");
        public static bool get_IsUnion(IDynamicTypeSymbol wrappedInstance)
        {
            return IsUnionAccessor.Invoke(wrappedInstance);
        }

        private static readonly Func<IDynamicTypeSymbol, bool> IsUnmanagedTypeAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<IDynamicTypeSymbol, bool>>(WrappedType, "IsUnmanagedType");
        public static bool get_IsUnmanagedType(IDynamicTypeSymbol wrappedInstance)
        {
            return IsUnmanagedTypeAccessor.Invoke(wrappedInstance);
        }

        /// <summary>
        /// Returns the int from the delegate as is, with no range check or interpretation done
        /// here.
        /// </summary>
        private static readonly Func<IDynamicTypeSymbol, int> MetadataTokenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<IDynamicTypeSymbol, int>>(WrappedType, "MetadataToken");
        public static int get_MetadataToken(IDynamicTypeSymbol wrappedInstance)
        {
            return MetadataTokenAccessor.Invoke(wrappedInstance);
        }

        /// <summary>
        /// The Microsoft.CodeAnalysis NullableAnnotation enum value is passed straight through from
        /// the delegate without mapping.
        /// </summary>
        private static readonly Func<IDynamicTypeSymbol, NullableAnnotation> NullableAnnotationAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<IDynamicTypeSymbol, NullableAnnotation>>(WrappedType, "NullableAnnotation");
        public static NullableAnnotation get_NullableAnnotation(IDynamicTypeSymbol wrappedInstance)
        {
            return NullableAnnotationAccessor.Invoke(wrappedInstance);
        }

        private static readonly Func<IDynamicTypeSymbol, bool> RequiresUnsafeContextAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<IDynamicTypeSymbol, bool>>(WrappedType, "RequiresUnsafeContext");
        public static bool get_RequiresUnsafeContext(IDynamicTypeSymbol wrappedInstance)
        {
            return RequiresUnsafeContextAccessor.Invoke(wrappedInstance);
        }

        /// <summary>
        /// ImmutableArray is a struct, and enumerating a default instance throws. Callers that
        /// cannot rule out a default value should check IsDefault before iterating the result.
        /// </summary>
        private static readonly Func<IDynamicTypeSymbol, ImmutableArray<ITypeSymbol>> UnionCaseTypesAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<IDynamicTypeSymbol, ImmutableArray<ITypeSymbol>>>(WrappedType, "UnionCaseTypes");
        public static ImmutableArray<ITypeSymbol> get_UnionCaseTypes(IDynamicTypeSymbol wrappedInstance)
        {
            return UnionCaseTypesAccessor.Invoke(wrappedInstance);
        }

        /// <summary>
        /// Method wrappers use CreateMethod rather than CreateProperty. The Func's parameters after
        /// the instance, here only the CancellationToken, must match the member's parameters in
        /// order.
        /// </summary>
        private static readonly Func<IDynamicTypeSymbol, CancellationToken, ClosedDerivedTypeInfoWrapper> GetClosedDerivedTypeInfoAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<IDynamicTypeSymbol, CancellationToken, ClosedDerivedTypeInfoWrapper>>(WrappedType, "GetClosedDerivedTypeInfo");
        /// <summary>
        /// The token is handed on untouched and not checked here, so whether cancellation is
        /// observed depends entirely on the delegate.
        /// </summary>
        public static ClosedDerivedTypeInfoWrapper GetClosedDerivedTypeInfo(this IDynamicTypeSymbol wrappedInstance, CancellationToken cancellationToken)
        {
            return GetClosedDerivedTypeInfoAccessor.Invoke(wrappedInstance, cancellationToken);
        }

        /// <summary>
        /// ToDisplayParts and ToDisplayString take the same arguments in the same order,
        /// nullability then format. The two factory calls differ only in the name string and the
        /// return type.
        /// </summary>
        private static readonly Func<IDynamicTypeSymbol, NullableFlowState, SymbolDisplayFormat, ImmutableArray<SymbolDisplayPart>> ToDisplayPartsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<IDynamicTypeSymbol, NullableFlowState, SymbolDisplayFormat, ImmutableArray<SymbolDisplayPart>>>(WrappedType, "ToDisplayParts");
        /// <summary>
        /// The topLevelNullability argument travels as a separate parameter from the format, so
        /// callers supply both even when only the format matters to them.
        /// </summary>
        public static ImmutableArray<SymbolDisplayPart> ToDisplayParts(this IDynamicTypeSymbol wrappedInstance, NullableFlowState topLevelNullability, SymbolDisplayFormat format)
        {
            return ToDisplayPartsAccessor.Invoke(wrappedInstance, topLevelNullability, format);
        }

        private static readonly Func<IDynamicTypeSymbol, NullableFlowState, SymbolDisplayFormat, string> ToDisplayStringAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<IDynamicTypeSymbol, NullableFlowState, SymbolDisplayFormat, string>>(WrappedType, "ToDisplayString");
        public static string ToDisplayString(this IDynamicTypeSymbol wrappedInstance, NullableFlowState topLevelNullability, SymbolDisplayFormat format)
        {
            return ToDisplayStringAccessor.Invoke(wrappedInstance, topLevelNullability, format);
        }

        /// <summary>
        /// The Func lists semantic model, nullability, position and format in that order, and the
        /// wrapper forwards them in exactly that order. Reordering the generic arguments without
        /// reordering the Invoke call would shift values into the wrong parameters.
        /// </summary>
        private static readonly Func<IDynamicTypeSymbol, SemanticModel, NullableFlowState, int, SymbolDisplayFormat, ImmutableArray<SymbolDisplayPart>> ToMinimalDisplayPartsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<IDynamicTypeSymbol, SemanticModel, NullableFlowState, int, SymbolDisplayFormat, ImmutableArray<SymbolDisplayPart>>>(WrappedType, "ToMinimalDisplayParts");
        /// <summary>
        /// The position is an int passed through unvalidated, alongside the semanticModel it is
        /// meant to be read against.
        /// </summary>
        public static ImmutableArray<SymbolDisplayPart> ToMinimalDisplayParts(this IDynamicTypeSymbol wrappedInstance, SemanticModel semanticModel, NullableFlowState topLevelNullability, int position, SymbolDisplayFormat format)
        {
            return ToMinimalDisplayPartsAccessor.Invoke(wrappedInstance, semanticModel, topLevelNullability, position, format);
        }

        /// <summary>
        /// Mirrors ToMinimalDisplayParts but asks the factory for a string-returning delegate, so
        /// the two must be kept in step if their parameter lists change.
        /// </summary>
        private static readonly Func<IDynamicTypeSymbol, SemanticModel, NullableFlowState, int, SymbolDisplayFormat, string> ToMinimalDisplayStringAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<IDynamicTypeSymbol, SemanticModel, NullableFlowState, int, SymbolDisplayFormat, string>>(WrappedType, "ToMinimalDisplayString");
        public static string ToMinimalDisplayString(this IDynamicTypeSymbol wrappedInstance, SemanticModel semanticModel, NullableFlowState topLevelNullability, int position, SymbolDisplayFormat format)
        {
            return ToMinimalDisplayStringAccessor.Invoke(wrappedInstance, semanticModel, topLevelNullability, position, format);
        }

        /// <summary>
        /// The result is typed as ITypeSymbol, not IDynamicTypeSymbol. Calling further wrappers
        /// from this class on it needs a cast or type check by the caller.
        /// </summary>
        private static readonly Func<IDynamicTypeSymbol, NullableAnnotation, ITypeSymbol> WithNullableAnnotationAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<IDynamicTypeSymbol, NullableAnnotation, ITypeSymbol>>(WrappedType, "WithNullableAnnotation");
        /// <summary>
        /// The annotation argument goes to the delegate unchanged, and the returned symbol is
        /// whatever the delegate yields, with no comparison to the original instance.
        /// </summary>
        public static ITypeSymbol WithNullableAnnotation(this IDynamicTypeSymbol wrappedInstance, NullableAnnotation nullableAnnotation)
        {
            return WithNullableAnnotationAccessor.Invoke(wrappedInstance, nullableAnnotation);
        }

    }
}
