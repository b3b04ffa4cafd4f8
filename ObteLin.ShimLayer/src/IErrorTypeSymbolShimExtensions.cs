/*
 * Exposes a fixed set of IErrorTypeSymbol properties and methods to callers as ordinary extension
 * members, none of which does any work itself. When the class is first used, its static
 * initializers ask AccessorFactory for one delegate per target member. Each request passes the
 * interface type, the member's name as a string and the delegate type to produce. Every extension
 * property getter and extension method then just invokes the matching delegate with the symbol and
 * its arguments. These delegates are the class's only state and are shared by all calls.
 */
using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Threading;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

/// <summary>
/// Hides the class from editor completion lists only; it stays public and every member remains
/// callable.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
public static class IErrorTypeSymbolShimExtensions
{
    /// <summary>
    /// Must stay above the accessor fields because static field initializers run in textual order;
    /// if this moved below them, it would still be null when they pass it to AccessorFactory.
    /// </summary>
    private static readonly Type WrappedType = typeof(IErrorTypeSymbol);
    /// <summary>
    /// Each accessor field is built once, during type initialization, and then kept for the life of
    /// the process. The string must spell the member exactly as it is named on the interface. The
    /// delegate's first parameter receives the symbol and its last type argument is the value
    /// returned. If any of these factory calls throws, type initialization fails, and every member
    /// of this class then throws TypeInitializationException, not just the member whose accessor
    /// failed.
    /// </summary>
    private static readonly Func<IErrorTypeSymbol, string> ExtensionGroupingNameAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, string>>(WrappedType, "ExtensionGroupingName");
    private static readonly Func<IErrorTypeSymbol, string> ExtensionMarkerNameAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, string>>(WrappedType, "ExtensionMarkerName");
    private static readonly Func<IErrorTypeSymbol, IParameterSymbol> ExtensionParameterAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, IParameterSymbol>>(WrappedType, "ExtensionParameter");
    private static readonly Func<IErrorTypeSymbol, bool> IsClosedAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, bool>>(WrappedType, "IsClosed");
    private static readonly Func<IErrorTypeSymbol, bool> IsComImportAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, bool>>(WrappedType, "IsComImport");
    private static readonly Func<IErrorTypeSymbol, bool> IsExtensionAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, bool>>(WrappedType, "IsExtension");
    private static readonly Func<IErrorTypeSymbol, bool> IsFileLocalAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, bool>>(WrappedType, "IsFileLocal");
    private static readonly Func<IErrorTypeSymbol, bool> IsNativeIntegerTypeAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, bool>>(WrappedType, "IsNativeIntegerType");
    private static readonly Func<IErrorTypeSymbol, bool> IsReadOnlyAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, bool>>(WrappedType, "IsReadOnly");
    private static readonly Func<IErrorTypeSymbol, bool> IsRecordAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, bool>>(WrappedType, "IsRecord");
    private static readonly Func<IErrorTypeSymbol, bool> IsRefLikeTypeAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, bool>>(WrappedType, "IsRefLikeType");
    private static readonly Func<IErrorTypeSymbol, bool> IsSerializableAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, bool>>(WrappedType, "IsSerializable");
    private static readonly Func<IErrorTypeSymbol, bool> IsTupleTypeAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, bool>>(WrappedType, "IsTupleType");
    private static readonly Func<IErrorTypeSymbol, bool> IsUnionAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, bool>>(WrappedType, "IsUnion");
    private static readonly Func<IErrorTypeSymbol, bool> IsUnmanagedTypeAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, bool>>(WrappedType, "IsUnmanagedType");
    private static readonly Func<IErrorTypeSymbol, int> MetadataTokenAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, int>>(WrappedType, "MetadataToken");
    private static readonly Func<IErrorTypeSymbol, INamedTypeSymbol> NativeIntegerUnderlyingTypeAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, INamedTypeSymbol>>(WrappedType, "NativeIntegerUnderlyingType");
    private static readonly Func<IErrorTypeSymbol, NullableAnnotation> NullableAnnotationAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, NullableAnnotation>>(WrappedType, "NullableAnnotation");
    private static readonly Func<IErrorTypeSymbol, bool> RequiresUnsafeContextAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, bool>>(WrappedType, "RequiresUnsafeContext");
    private static readonly Func<IErrorTypeSymbol, ImmutableArray<IFieldSymbol>> TupleElementsAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, ImmutableArray<IFieldSymbol>>>(WrappedType, "TupleElements");
    private static readonly Func<IErrorTypeSymbol, INamedTypeSymbol> TupleUnderlyingTypeAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, INamedTypeSymbol>>(WrappedType, "TupleUnderlyingType");
    private static readonly Func<IErrorTypeSymbol, ImmutableArray<NullableAnnotation>> TypeArgumentNullableAnnotationsAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, ImmutableArray<NullableAnnotation>>>(WrappedType, "TypeArgumentNullableAnnotations");
    private static readonly Func<IErrorTypeSymbol, TypeLayoutWrapper> TypeLayoutAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, TypeLayoutWrapper>>(WrappedType, "TypeLayout");
    private static readonly Func<IErrorTypeSymbol, ImmutableArray<ITypeSymbol>> UnionCaseTypesAccessor = AccessorFactory.CreateProperty<Func<IErrorTypeSymbol, ImmutableArray<ITypeSymbol>>>(WrappedType, "UnionCaseTypes");

    /// <summary>
    /// Method accessors follow the same scheme through CreateMethod. Only the type, the name and
    /// the delegate type are passed. So for a name with several overloads, such as Construct or
    /// ToDisplayString, the delegate's parameter list after the instance is the only thing that can
    /// tell them apart.
    /// </summary>
    private static readonly Func<IErrorTypeSymbol, ImmutableArray<ITypeSymbol>, ImmutableArray<NullableAnnotation>, INamedTypeSymbol> ConstructAccessor_Overload2 = AccessorFactory.CreateMethod<Func<IErrorTypeSymbol, ImmutableArray<ITypeSymbol>, ImmutableArray<NullableAnnotation>, INamedTypeSymbol>>(WrappedType, "Construct");
    /// <summary>
    /// The token is handed to the target unchanged; whether and when cancellation is observed is up
    /// to the target.
    /// </summary>
    private static readonly Func<IErrorTypeSymbol, CancellationToken, ClosedDerivedTypeInfoWrapper> GetClosedDerivedTypeInfoAccessor = AccessorFactory.CreateMethod<Func<IErrorTypeSymbol, CancellationToken, ClosedDerivedTypeInfoWrapper>>(WrappedType, "GetClosedDerivedTypeInfo");
    private static readonly Func<IErrorTypeSymbol, int, ImmutableArray<CustomModifier>> GetTypeArgumentCustomModifiersAccessor = AccessorFactory.CreateMethod<Func<IErrorTypeSymbol, int, ImmutableArray<CustomModifier>>>(WrappedType, "GetTypeArgumentCustomModifiers");
    private static readonly Func<IErrorTypeSymbol, NullableFlowState, SymbolDisplayFormat, ImmutableArray<SymbolDisplayPart>> ToDisplayPartsAccessor = AccessorFactory.CreateMethod<Func<IErrorTypeSymbol, NullableFlowState, SymbolDisplayFormat, ImmutableArray<SymbolDisplayPart>>>(WrappedType, "ToDisplayParts");
    private static readonly Func<IErrorTypeSymbol, NullableFlowState, SymbolDisplayFormat, string> ToDisplayStringAccessor = AccessorFactory.CreateMethod<Func<IErrorTypeSymbol, NullableFlowState, SymbolDisplayFormat, string>>(WrappedType, "ToDisplayString");
    private static readonly Func<IErrorTypeSymbol, SemanticModel, NullableFlowState, int, SymbolDisplayFormat, ImmutableArray<SymbolDisplayPart>> ToMinimalDisplayPartsAccessor = AccessorFactory.CreateMethod<Func<IErrorTypeSymbol, SemanticModel, NullableFlowState, int, SymbolDisplayFormat, ImmutableArray<SymbolDisplayPart>>>(WrappedType, "ToMinimalDisplayParts");
    private static readonly Func<IErrorTypeSymbol, SemanticModel, NullableFlowState, int, SymbolDisplayFormat, string> ToMinimalDisplayStringAccessor = AccessorFactory.CreateMethod<Func<IErrorTypeSymbol, SemanticModel, NullableFlowState, int, SymbolDisplayFormat, string>>(WrappedType, "ToMinimalDisplayString");
    private static readonly Func<IErrorTypeSymbol, NullableAnnotation, ITypeSymbol> WithNullableAnnotationAccessor = AccessorFactory.CreateMethod<Func<IErrorTypeSymbol, NullableAnnotation, ITypeSymbol>>(WrappedType, "WithNullableAnnotation");

    /// <summary>
    /// Uses the C# extension block syntax, so these read as properties at the call site, as in
    /// symbol.IsRecord. Instance members take precedence over extension members in lookup, so a
    /// call binds here only when the compile-time type exposes no member of the same name. Each get
    /// invokes its delegate again, and nothing is cached per symbol, so repeated reads repeat the
    /// underlying call.
    /// </summary>
    extension(IErrorTypeSymbol wrappedInstance)
    {
        public string ExtensionGroupingName =>
            ExtensionGroupingNameAccessor(wrappedInstance);

        public string ExtensionMarkerName =>
            ExtensionMarkerNameAccessor(wrappedInstance);

        public IParameterSymbol ExtensionParameter =>
            ExtensionParameterAccessor(wrappedInstance);

        public bool IsClosed =>
            IsClosedAccessor(wrappedInstance);

        public bool IsComImport =>
            IsComImportAccessor(wrappedInstance);

        public bool IsExtension =>
            IsExtensionAccessor(wrappedInstance);

        public bool IsFileLocal =>
            IsFileLocalAccessor(wrappedInstance);

        public bool IsNativeIntegerType =>
            IsNativeIntegerTypeAccessor(wrappedInstance);

        public bool IsReadOnly =>
            IsReadOnlyAccessor(wrappedInstance);

        public bool IsRecord =>
            IsRecordAccessor(wrappedInstance);

        public bool IsRefLikeType =>
            IsRefLikeTypeAccessor(wrappedInstance);

        public bool IsSerializable =>
            IsSerializableAccessor(wrappedInstance);

        public bool IsTupleType =>
            IsTupleTypeAccessor(wrappedInstance);

        public bool IsUnion =>
            IsUnionAccessor(wrappedInstance);

        public bool IsUnmanagedType =>
            IsUnmanagedTypeAccessor(wrappedInstance);

        public int MetadataToken =>
            MetadataTokenAccessor(wrappedInstance);

        public INamedTypeSymbol NativeIntegerUnderlyingType =>
            NativeIntegerUnderlyingTypeAccessor(wrappedInstance);

        public NullableAnnotation NullableAnnotation =>
            NullableAnnotationAccessor(wrappedInstance);

        public bool RequiresUnsafeContext =>
            RequiresUnsafeContextAccessor(wrappedInstance);

        public ImmutableArray<IFieldSymbol> TupleElements =>
            TupleElementsAccessor(wrappedInstance);

        public INamedTypeSymbol TupleUnderlyingType =>
            TupleUnderlyingTypeAccessor(wrappedInstance);

        public ImmutableArray<NullableAnnotation> TypeArgumentNullableAnnotations =>
            TypeArgumentNullableAnnotationsAccessor(wrappedInstance);

        public TypeLayoutWrapper TypeLayout =>
            TypeLayoutAccessor(wrappedInstance);

        public ImmutableArray<ITypeSymbol> UnionCaseTypes =>
            UnionCaseTypesAccessor(wrappedInstance);
    }

    /// <summary>
    /// Methods use the classic this-parameter form. No argument is checked here: a default or empty
    /// ImmutableArray, or two arrays of different lengths, reach the target exactly as given. Any
    /// exception the target throws propagates to the caller.
    /// </summary>
    public static INamedTypeSymbol Construct(this IErrorTypeSymbol wrappedInstance, ImmutableArray<ITypeSymbol> typeArguments, ImmutableArray<NullableAnnotation> typeArgumentNullableAnnotations) =>
        ConstructAccessor_Overload2(wrappedInstance, typeArguments, typeArgumentNullableAnnotations);

    public static ClosedDerivedTypeInfoWrapper GetClosedDerivedTypeInfo(this IErrorTypeSymbol wrappedInstance, CancellationToken cancellationToken) =>
        GetClosedDerivedTypeInfoAccessor(wrappedInstance, cancellationToken);

    /// <summary>
    /// The ordinal is forwarded without a range check, so an index outside the type's arguments is
    /// handled, or rejected, by the target.
    /// </summary>
    public static ImmutableArray<CustomModifier> GetTypeArgumentCustomModifiers(this IErrorTypeSymbol wrappedInstance, int ordinal) =>
        GetTypeArgumentCustomModifiersAccessor(wrappedInstance, ordinal);

    /// <summary>
    /// The display methods supply no default for the format or nullability, so a null format
    /// reaches the target unchanged.
    /// </summary>
    public static ImmutableArray<SymbolDisplayPart> ToDisplayParts(this IErrorTypeSymbol wrappedInstance, NullableFlowState topLevelNullability, SymbolDisplayFormat format) =>
        ToDisplayPartsAccessor(wrappedInstance, topLevelNullability, format);

    public static string ToDisplayString(this IErrorTypeSymbol wrappedInstance, NullableFlowState topLevelNullability, SymbolDisplayFormat format) =>
        ToDisplayStringAccessor(wrappedInstance, topLevelNullability, format);

    /// <summary>
    /// The position is an offset into the source the semantic model was built from. It is passed
    /// through as is, together with the model, and nothing here checks that the two belong
    /// together.
    /// </summary>
    public static ImmutableArray<SymbolDisplayPart> ToMinimalDisplayParts(this IErrorTypeSymbol wrappedInstance, SemanticModel semanticModel, NullableFlowState topLevelNullability, int position, SymbolDisplayFormat format) =>
        ToMinimalDisplayPartsAccessor(wrappedInstance, semanticModel, topLevelNullability, position, format);

    public static string ToMinimalDisplayString(this IErrorTypeSymbol wrappedInstance, SemanticModel semanticModel, NullableFlowState topLevelNullability, int position, SymbolDisplayFormat format) =>
        ToMinimalDisplayStringAccessor(wrappedInstance, semanticModel, topLevelNullability, position, format);

    /// <summary>
    /// The result is typed ITypeSymbol, not IErrorTypeSymbol, so callers that need the error type
    /// again must test or cast it.
    /// </summary>
    public static ITypeSymbol WithNullableAnnotation(this IErrorTypeSymbol wrappedInstance, NullableAnnotation nullableAnnotation) =>
        WithNullableAnnotationAccessor(wrappedInstance, nullableAnnotation);
}
