/*
 * Reaches members of IArrayTypeSymbol by name through delegates that AccessorFactory builds once,
 * during type initialization, against typeof(IArrayTypeSymbol). Property reads are exposed as
 * static get_ methods taking the symbol as an ordinary argument. GetClosedDerivedTypeInfo,
 * ToDisplayParts, ToDisplayString, ToMinimalDisplayParts, ToMinimalDisplayString and
 * WithNullableAnnotation are extension methods. Every public member only forwards its arguments to
 * the matching static delegate, so each name string must match a member on the symbol type.
 */
#pragma warning disable

using System;
using System.Collections.Immutable;
using System.Threading;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;
using Microsoft.CodeAnalysis;

namespace ObteLin.ShimLayer;

public static class IArrayTypeSymbolShimExtensions
{
    /// <summary>
    /// Taken directly from the referenced type rather than resolved by name, and declared first so
    /// that every accessor initializer below sees it set.
    /// </summary>
    private static readonly Type WrappedType = typeof(IArrayTypeSymbol);

    /// <summary>
    /// Member names are string literals because the wrappers carry the get_ prefix; unlike nameof,
    /// a misspelt literal is not caught when the code is built.
    /// </summary>
    private static readonly Func<IArrayTypeSymbol, NullableAnnotation> ElementNullableAnnotationAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, NullableAnnotation>>(WrappedType, "ElementNullableAnnotation");

    public static NullableAnnotation get_ElementNullableAnnotation(IArrayTypeSymbol wrappedInstance) =>
        ElementNullableAnnotationAccessor(wrappedInstance);

    /// <summary>
    /// Each delegate's generic arguments list the instance type first and the result last; here the
    /// result is IParameterSymbol.
    /// </summary>
    private static readonly Func<IArrayTypeSymbol, IParameterSymbol> ExtensionParameterAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, IParameterSymbol>>(WrappedType, "ExtensionParameter");

    public static IParameterSymbol get_ExtensionParameter(IArrayTypeSymbol wrappedInstance) =>
        ExtensionParameterAccessor(wrappedInstance);

    /// <summary>
    /// This and the following bool accessors, through IsUnmanagedType, each take the symbol and
    /// return the flag from the property of the same name.
    /// </summary>
    private static readonly Func<IArrayTypeSymbol, bool> IsClosedAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, bool>>(WrappedType, "IsClosed");

    public static bool get_IsClosed(IArrayTypeSymbol wrappedInstance) =>
        IsClosedAccessor(wrappedInstance);

    private static readonly Func<IArrayTypeSymbol, bool> IsExtensionAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, bool>>(WrappedType, "IsExtension");

    public static bool get_IsExtension(IArrayTypeSymbol wrappedInstance) =>
        IsExtensionAccessor(wrappedInstance);

    private static readonly Func<IArrayTypeSymbol, bool> IsNativeIntegerTypeAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, bool>>(WrappedType, "IsNativeIntegerType");

    public static bool get_IsNativeIntegerType(IArrayTypeSymbol wrappedInstance) =>
        IsNativeIntegerTypeAccessor(wrappedInstance);

    private static readonly Func<IArrayTypeSymbol, bool> IsReadOnlyAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, bool>>(WrappedType, "IsReadOnly");

    public static bool get_IsReadOnly(IArrayTypeSymbol wrappedInstance) =>
        IsReadOnlyAccessor(wrappedInstance);

    private static readonly Func<IArrayTypeSymbol, bool> IsRecordAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, bool>>(WrappedType, "IsRecord");

    public static bool get_IsRecord(IArrayTypeSymbol wrappedInstance) =>
        IsRecordAccessor(wrappedInstance);

    private static readonly Func<IArrayTypeSymbol, bool> IsRefLikeTypeAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, bool>>(WrappedType, "IsRefLikeType");

    public static bool get_IsRefLikeType(IArrayTypeSymbol wrappedInstance) =>
        IsRefLikeTypeAccessor(wrappedInstance);

    private static readonly Func<IArrayTypeSymbol, bool> IsSZArrayAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, bool>>(WrappedType, "IsSZArray");

    public static bool get_IsSZArray(IArrayTypeSymbol wrappedInstance) =>
        IsSZArrayAccessor(wrappedInstance);

    private static readonly Func<IArrayTypeSymbol, bool> IsTupleTypeAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, bool>>(WrappedType, "IsTupleType");

    public static bool get_IsTupleType(IArrayTypeSymbol wrappedInstance) =>
        IsTupleTypeAccessor(wrappedInstance);

    private static readonly Func<IArrayTypeSymbol, bool> IsUnionAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, bool>>(WrappedType, "IsUnion");

    public static bool get_IsUnion(IArrayTypeSymbol wrappedInstance) =>
        IsUnionAccessor(wrappedInstance);

    private static readonly Func<IArrayTypeSymbol, bool> IsUnmanagedTypeAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, bool>>(WrappedType, "IsUnmanagedType");

    public static bool get_IsUnmanagedType(IArrayTypeSymbol wrappedInstance) =>
        IsUnmanagedTypeAccessor(wrappedInstance);

    /// <summary>
    /// LowerBounds and Sizes share the ImmutableArray&lt;int&gt; delegate shape but are separate
    /// accessors, each bound to its own member name.
    /// </summary>
    private static readonly Func<IArrayTypeSymbol, ImmutableArray<int>> LowerBoundsAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, ImmutableArray<int>>>(WrappedType, "LowerBounds");

    public static ImmutableArray<int> get_LowerBounds(IArrayTypeSymbol wrappedInstance) =>
        LowerBoundsAccessor(wrappedInstance);

    /// <summary>
    /// IAliasSymbolShimExtensions has a MetadataToken accessor too, but each class binds against
    /// its own WrappedType, so the two delegates are independent.
    /// </summary>
    private static readonly Func<IArrayTypeSymbol, int> MetadataTokenAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, int>>(WrappedType, "MetadataToken");

    public static int get_MetadataToken(IArrayTypeSymbol wrappedInstance) =>
        MetadataTokenAccessor(wrappedInstance);

    private static readonly Func<IArrayTypeSymbol, NullableAnnotation> NullableAnnotationAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, NullableAnnotation>>(WrappedType, "NullableAnnotation");

    public static NullableAnnotation get_NullableAnnotation(IArrayTypeSymbol wrappedInstance) =>
        NullableAnnotationAccessor(wrappedInstance);

    private static readonly Func<IArrayTypeSymbol, bool> RequiresUnsafeContextAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, bool>>(WrappedType, "RequiresUnsafeContext");

    public static bool get_RequiresUnsafeContext(IArrayTypeSymbol wrappedInstance) =>
        RequiresUnsafeContextAccessor(wrappedInstance);

    private static readonly Func<IArrayTypeSymbol, ImmutableArray<int>> SizesAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, ImmutableArray<int>>>(WrappedType, "Sizes");

    public static ImmutableArray<int> get_Sizes(IArrayTypeSymbol wrappedInstance) =>
        SizesAccessor(wrappedInstance);

    /// <summary>
    /// Returns ImmutableArray&lt;ITypeSymbol&gt;, so the elements are Roslyn type symbols rather
    /// than wrapper structs.
    /// </summary>
    private static readonly Func<IArrayTypeSymbol, ImmutableArray<ITypeSymbol>> UnionCaseTypesAccessor = AccessorFactory.CreateProperty<Func<IArrayTypeSymbol, ImmutableArray<ITypeSymbol>>>(WrappedType, "UnionCaseTypes");

    public static ImmutableArray<ITypeSymbol> get_UnionCaseTypes(IArrayTypeSymbol wrappedInstance) =>
        UnionCaseTypesAccessor(wrappedInstance);

    /// <summary>
    /// CreateMethod receives a delegate whose parameters after the instance are the call's
    /// arguments, here a CancellationToken, and whose last type argument,
    /// ClosedDerivedTypeInfoWrapper, is the result type.
    /// </summary>
    private static readonly Func<IArrayTypeSymbol, CancellationToken, ClosedDerivedTypeInfoWrapper> GetClosedDerivedTypeInfoAccessor = AccessorFactory.CreateMethod<Func<IArrayTypeSymbol, CancellationToken, ClosedDerivedTypeInfoWrapper>>(WrappedType, "GetClosedDerivedTypeInfo", []);

    /// <summary>
    /// The token is passed straight through; this method does not check it itself.
    /// </summary>
    public static ClosedDerivedTypeInfoWrapper GetClosedDerivedTypeInfo(this IArrayTypeSymbol wrappedInstance, CancellationToken cancellationToken) =>
        GetClosedDerivedTypeInfoAccessor(wrappedInstance, cancellationToken);

    /// <summary>
    /// The Func arguments follow the extension method's parameter order, so topLevelNullability
    /// comes before format both here and in the forwarded call.
    /// </summary>
    private static readonly Func<IArrayTypeSymbol, NullableFlowState, SymbolDisplayFormat, ImmutableArray<SymbolDisplayPart>> ToDisplayPartsAccessor = AccessorFactory.CreateMethod<Func<IArrayTypeSymbol, NullableFlowState, SymbolDisplayFormat, ImmutableArray<SymbolDisplayPart>>>(WrappedType, "ToDisplayParts", []);

    public static ImmutableArray<SymbolDisplayPart> ToDisplayParts(this IArrayTypeSymbol wrappedInstance, NullableFlowState topLevelNullability, SymbolDisplayFormat format) =>
        ToDisplayPartsAccessor(wrappedInstance, topLevelNullability, format);

    /// <summary>
    /// Same arguments as ToDisplayParts, but the delegate returns a single string instead of an
    /// array of SymbolDisplayPart.
    /// </summary>
    private static readonly Func<IArrayTypeSymbol, NullableFlowState, SymbolDisplayFormat, string> ToDisplayStringAccessor = AccessorFactory.CreateMethod<Func<IArrayTypeSymbol, NullableFlowState, SymbolDisplayFormat, string>>(WrappedType, "ToDisplayString", []);

    public static string ToDisplayString(this IArrayTypeSymbol wrappedInstance, NullableFlowState topLevelNullability, SymbolDisplayFormat format) =>
        ToDisplayStringAccessor(wrappedInstance, topLevelNullability, format);

    /// <summary>
    /// The minimal forms add a SemanticModel and an int position, and the forwarding keeps the
    /// order semanticModel, topLevelNullability, position, format.
    /// </summary>
    private static readonly Func<IArrayTypeSymbol, SemanticModel, NullableFlowState, int, SymbolDisplayFormat, ImmutableArray<SymbolDisplayPart>> ToMinimalDisplayPartsAccessor = AccessorFactory.CreateMethod<Func<IArrayTypeSymbol, SemanticModel, NullableFlowState, int, SymbolDisplayFormat, ImmutableArray<SymbolDisplayPart>>>(WrappedType, "ToMinimalDisplayParts", []);

    public static ImmutableArray<SymbolDisplayPart> ToMinimalDisplayParts(this IArrayTypeSymbol wrappedInstance, SemanticModel semanticModel, NullableFlowState topLevelNullability, int position, SymbolDisplayFormat format) =>
        ToMinimalDisplayPartsAccessor(wrappedInstance, semanticModel, topLevelNullability, position, format);

    private static readonly Func<IArrayTypeSymbol, SemanticModel, NullableFlowState, int, SymbolDisplayFormat, string> ToMinimalDisplayStringAccessor = AccessorFactory.CreateMethod<Func<IArrayTypeSymbol, SemanticModel, NullableFlowState, int, SymbolDisplayFormat, string>>(WrappedType, "ToMinimalDisplayString", []);

    public static string ToMinimalDisplayString(this IArrayTypeSymbol wrappedInstance, SemanticModel semanticModel, NullableFlowState topLevelNullability, int position, SymbolDisplayFormat format) =>
        ToMinimalDisplayStringAccessor(wrappedInstance, semanticModel, topLevelNullability, position, format);

    /// <summary>
    /// Typed to return ITypeSymbol, not IArrayTypeSymbol, so callers that need the array type must
    /// cast the result.
    /// </summary>
    private static readonly Func<IArrayTypeSymbol, NullableAnnotation, ITypeSymbol> WithNullableAnnotationAccessor = AccessorFactory.CreateMethod<Func<IArrayTypeSymbol, NullableAnnotation, ITypeSymbol>>(WrappedType, "WithNullableAnnotation", []);

    public static ITypeSymbol WithNullableAnnotation(this IArrayTypeSymbol wrappedInstance, NullableAnnotation nullableAnnotation) =>
        WithNullableAnnotationAccessor(wrappedInstance, nullableAnnotation);
}
