/*
 * Exposes members of Roslyn's ITypeParameterSymbol as static C# methods that forward to delegates
 * obtained from AccessorFactory by member name. Each private static field holds one delegate,
 * built during the class's static initialization from WrappedType plus a member name string. Each
 * public method passes its receiver first and its other arguments in declared order to the
 * matching delegate, and returns that delegate's result unchanged. Properties are surfaced as
 * plain get_X methods taken by explicit argument, while methods are surfaced as extension methods.
 * The readonly delegate fields are the only shared state, and callers need no particular call
 * order.
 */
using Microsoft.CodeAnalysis;

#pragma warning disable S1118
#pragma warning disable S4136

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Shim over ITypeParameterSymbol that reaches members by name through
    /// ObteLin.ShimLayer.Common.AccessorFactory, so the analyzer compiles against one Roslyn
    /// reference and still reads members that only some loaded compiler versions expose. All
    /// accessors are built once, when the type is first used, and are reused for every call.
    /// </summary>
    public static class ITypeParameterSymbolShimExtensions
    {
        /// <summary>
        /// Must stay the first static field: C# runs static field initializers in textual order, so
        /// every accessor below reads this value while it is being built. Moved below them, it
        /// would still be null when those CreateProperty and CreateMethod calls run.
        /// </summary>
        private static readonly System.Type WrappedType =typeof(Microsoft.CodeAnalysis.ITypeParameterSymbol);

        /// <summary>
        /// Property accessors share one shape: a Func whose single parameter is the symbol being
        /// read and whose result type matches the property type. The string passed next to
        /// WrappedType is the member name to look up, so it must match that property's name
        /// exactly, including case.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool> AllowsRefLikeTypeAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool>>(WrappedType, "AllowsRefLikeType");

        /// <summary>
        /// Same shape as the bool accessors but yielding an ImmutableArray of NullableAnnotation,
        /// which is a struct, so the value returned by the accessor is handed back directly rather
        /// than through a wrapper object.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, System.Collections.Immutable.ImmutableArray<NullableAnnotation>> ConstraintNullableAnnotationsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, System.Collections.Immutable.ImmutableArray<NullableAnnotation>>>(WrappedType, "ConstraintNullableAnnotations");

        /// <summary>
        /// Result is typed as IParameterSymbol, so a caller receives the parameter symbol itself
        /// rather than anything derived from it here.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, Microsoft.CodeAnalysis.IParameterSymbol> ExtensionParameterAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, Microsoft.CodeAnalysis.IParameterSymbol>>(WrappedType, "ExtensionParameter");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool> HasNotNullConstraintAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool>>(WrappedType, "HasNotNullConstraint");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool> HasUnmanagedTypeConstraintAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool>>(WrappedType, "HasUnmanagedTypeConstraint");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool> IsClosedAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool>>(WrappedType, "IsClosed");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool> IsExtensionAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool>>(WrappedType, "IsExtension");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool> IsNativeIntegerTypeAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool>>(WrappedType, "IsNativeIntegerType");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool> IsReadOnlyAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool>>(WrappedType, "IsReadOnly");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool> IsRecordAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool>>(WrappedType, "IsRecord");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool> IsRefLikeTypeAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool>>(WrappedType, "IsRefLikeType");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool> IsTupleTypeAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool>>(WrappedType, "IsTupleType");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool> IsUnionAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool>>(WrappedType, "IsUnion");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool> IsUnmanagedTypeAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool>>(WrappedType, "IsUnmanagedType");

        /// <summary>
        /// The only accessor with an int result; the shim passes the number through without
        /// interpreting or range-checking it.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, int> MetadataTokenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, int>>(WrappedType, "MetadataToken");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, NullableAnnotation> NullableAnnotationAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, NullableAnnotation>>(WrappedType, "NullableAnnotation");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, NullableAnnotation> ReferenceTypeConstraintNullableAnnotationAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, NullableAnnotation>>(WrappedType, "ReferenceTypeConstraintNullableAnnotation");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool> RequiresUnsafeContextAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, bool>>(WrappedType, "RequiresUnsafeContext");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>> UnionCaseTypesAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>>>(WrappedType, "UnionCaseTypes");

        /// <summary>
        /// Method accessors use a Func whose first parameter is the receiver symbol and whose
        /// remaining parameters follow the method's own parameter order; here that is the
        /// CancellationToken, and the result type is ClosedDerivedTypeInfoWrapper.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, System.Threading.CancellationToken, ClosedDerivedTypeInfoWrapper> GetClosedDerivedTypeInfoAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, System.Threading.CancellationToken, ClosedDerivedTypeInfoWrapper>>(WrappedType, "GetClosedDerivedTypeInfo");

        /// <summary>
        /// Parameter order in the Func, symbol then NullableFlowState then SymbolDisplayFormat, is
        /// the order the ToDisplayParts shim below forwards its arguments; changing one side
        /// without the other would pass the wrong values.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, NullableFlowState, Microsoft.CodeAnalysis.SymbolDisplayFormat, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SymbolDisplayPart>> ToDisplayPartsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, NullableFlowState, Microsoft.CodeAnalysis.SymbolDisplayFormat, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SymbolDisplayPart>>>(WrappedType, "ToDisplayParts");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, NullableFlowState, Microsoft.CodeAnalysis.SymbolDisplayFormat, string> ToDisplayStringAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, NullableFlowState, Microsoft.CodeAnalysis.SymbolDisplayFormat, string>>(WrappedType, "ToDisplayString");

        /// <summary>
        /// Five-argument shape: receiver, SemanticModel, NullableFlowState, an int position, then
        /// SymbolDisplayFormat, which the shim forwards in exactly this order.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, Microsoft.CodeAnalysis.SemanticModel, NullableFlowState, int, Microsoft.CodeAnalysis.SymbolDisplayFormat, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SymbolDisplayPart>> ToMinimalDisplayPartsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, Microsoft.CodeAnalysis.SemanticModel, NullableFlowState, int, Microsoft.CodeAnalysis.SymbolDisplayFormat, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SymbolDisplayPart>>>(WrappedType, "ToMinimalDisplayParts");

        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, Microsoft.CodeAnalysis.SemanticModel, NullableFlowState, int, Microsoft.CodeAnalysis.SymbolDisplayFormat, string> ToMinimalDisplayStringAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, Microsoft.CodeAnalysis.SemanticModel, NullableFlowState, int, Microsoft.CodeAnalysis.SymbolDisplayFormat, string>>(WrappedType, "ToMinimalDisplayString");

        /// <summary>
        /// Declared to return ITypeSymbol rather than ITypeParameterSymbol, so the shim's result
        /// carries that wider static type.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, NullableAnnotation, Microsoft.CodeAnalysis.ITypeSymbol> WithNullableAnnotationAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.ITypeParameterSymbol, NullableAnnotation, Microsoft.CodeAnalysis.ITypeSymbol>>(WrappedType, "WithNullableAnnotation");

        /// <summary>
        /// Property shims have no this modifier, so they are called as
        /// ITypeParameterSymbolShimExtensions.get_AllowsRefLikeType(symbol) and not with member
        /// syntax. No null check is made on wrappedInstance; it goes straight to the delegate, and
        /// any outcome is the delegate's.
        /// </summary>
        public static bool get_AllowsRefLikeType(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => AllowsRefLikeTypeAccessor(wrappedInstance);
        /// <summary>
        /// Returns whatever array the accessor yields without inspection, so a default
        /// (uninitialized) ImmutableArray would reach the caller as is; checking IsDefault before
        /// enumerating avoids an exception from ImmutableArray itself.
        /// </summary>
        public static System.Collections.Immutable.ImmutableArray<NullableAnnotation> get_ConstraintNullableAnnotations(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => ConstraintNullableAnnotationsAccessor(wrappedInstance);
        /// <summary>
        /// The parameter symbol is returned directly and may be null if the accessor produces null;
        /// nothing here substitutes a value.
        /// </summary>
        public static Microsoft.CodeAnalysis.IParameterSymbol get_ExtensionParameter(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => ExtensionParameterAccessor(wrappedInstance);
        public static bool get_HasNotNullConstraint(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => HasNotNullConstraintAccessor(wrappedInstance);
        public static bool get_HasUnmanagedTypeConstraint(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => HasUnmanagedTypeConstraintAccessor(wrappedInstance);
        public static bool get_IsClosed(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => IsClosedAccessor(wrappedInstance);
        public static bool get_IsExtension(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => IsExtensionAccessor(wrappedInstance);
        public static bool get_IsNativeIntegerType(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => IsNativeIntegerTypeAccessor(wrappedInstance);
        public static bool get_IsReadOnly(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => IsReadOnlyAccessor(wrappedInstance);
        public static bool get_IsRecord(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => IsRecordAccessor(wrappedInstance);
        public static bool get_IsRefLikeType(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => IsRefLikeTypeAccessor(wrappedInstance);
        public static bool get_IsTupleType(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => IsTupleTypeAccessor(wrappedInstance);
        public static bool get_IsUnion(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => IsUnionAccessor(wrappedInstance);
        public static bool get_IsUnmanagedType(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => IsUnmanagedTypeAccessor(wrappedInstance);
        /// <summary>
        /// Forwards the accessor's int unchanged; for example, if the accessor yields 0, the caller
        /// sees 0, with no translation applied in this layer.
        /// </summary>
        public static int get_MetadataToken(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => MetadataTokenAccessor(wrappedInstance);
        /// <summary>
        /// Reads the symbol's own NullableAnnotation through the accessor, unlike
        /// WithNullableAnnotation below, which takes an annotation as input and returns another
        /// symbol.
        /// </summary>
        public static NullableAnnotation get_NullableAnnotation(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => NullableAnnotationAccessor(wrappedInstance);
        public static NullableAnnotation get_ReferenceTypeConstraintNullableAnnotation(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => ReferenceTypeConstraintNullableAnnotationAccessor(wrappedInstance);
        public static bool get_RequiresUnsafeContext(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => RequiresUnsafeContextAccessor(wrappedInstance);
        /// <summary>
        /// Pass-through of an ImmutableArray of ITypeSymbol; as with ConstraintNullableAnnotations,
        /// no IsDefault or empty check is done here.
        /// </summary>
        public static System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol> get_UnionCaseTypes(Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance)
            => UnionCaseTypesAccessor(wrappedInstance);
        /// <summary>
        /// Extension-method form: callable as symbol.GetClosedDerivedTypeInfo(token). The token is
        /// forwarded unchanged, so cancellation behaviour is whatever the underlying member does
        /// with it. If the referenced ITypeParameterSymbol already declares an instance member with
        /// this signature, the C# compiler binds to that member instead of this extension.
        /// </summary>
        public static ClosedDerivedTypeInfoWrapper GetClosedDerivedTypeInfo(this Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance, System.Threading.CancellationToken cancellationToken)
            => GetClosedDerivedTypeInfoAccessor(wrappedInstance, cancellationToken);
        /// <summary>
        /// Both topLevelNullability and format are forwarded as given, including a null format, and
        /// the receiver stays in first position to match ToDisplayPartsAccessor's Func order.
        /// </summary>
        public static System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SymbolDisplayPart> ToDisplayParts(this Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance, NullableFlowState topLevelNullability, Microsoft.CodeAnalysis.SymbolDisplayFormat format)
            => ToDisplayPartsAccessor(wrappedInstance, topLevelNullability, format);
        /// <summary>
        /// String counterpart of ToDisplayParts with the same argument order and no added
        /// processing. As with every extension here, an instance member of the same signature on
        /// the referenced interface would take precedence at compile time.
        /// </summary>
        public static string ToDisplayString(this Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance, NullableFlowState topLevelNullability, Microsoft.CodeAnalysis.SymbolDisplayFormat format)
            => ToDisplayStringAccessor(wrappedInstance, topLevelNullability, format);
        /// <summary>
        /// position is an offset in the text of the tree behind semanticModel, used by Roslyn's
        /// minimal display to decide which names are in scope there; for instance, position 120
        /// asks how the type would be written at character 120 of that tree. All five arguments are
        /// forwarded in the Func's declared order.
        /// </summary>
        public static System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SymbolDisplayPart> ToMinimalDisplayParts(this Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance, Microsoft.CodeAnalysis.SemanticModel semanticModel, NullableFlowState topLevelNullability, int position, Microsoft.CodeAnalysis.SymbolDisplayFormat format)
            => ToMinimalDisplayPartsAccessor(wrappedInstance, semanticModel, topLevelNullability, position, format);
        /// <summary>
        /// String counterpart of ToMinimalDisplayParts; semanticModel, topLevelNullability,
        /// position and format are passed through untouched, so the same in-scope rules apply to
        /// the resulting text.
        /// </summary>
        public static string ToMinimalDisplayString(this Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance, Microsoft.CodeAnalysis.SemanticModel semanticModel, NullableFlowState topLevelNullability, int position, Microsoft.CodeAnalysis.SymbolDisplayFormat format)
            => ToMinimalDisplayStringAccessor(wrappedInstance, semanticModel, topLevelNullability, position, format);
        /// <summary>
        /// Result is ITypeSymbol, so a caller that needs an ITypeParameterSymbol again must cast or
        /// pattern-match it. The receiver is not changed here; the annotated symbol comes back as
        /// the return value.
        /// </summary>
        public static Microsoft.CodeAnalysis.ITypeSymbol WithNullableAnnotation(this Microsoft.CodeAnalysis.ITypeParameterSymbol wrappedInstance, NullableAnnotation nullableAnnotation)
            => WithNullableAnnotationAccessor(wrappedInstance, nullableAnnotation);
    }
}
