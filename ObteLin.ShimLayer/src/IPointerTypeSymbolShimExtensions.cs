/*
 * Exposes members of IPointerTypeSymbol through delegates rather than direct member access. Each
 * member has a private static readonly delegate built once during type initialization by
 * AccessorFactory, from WrappedType and the member name given as a string. It also has a public
 * static method that forwards its arguments to that delegate and returns the delegate's result
 * unchanged. Property-style members use CreateProperty and are exposed as plain get_ methods.
 * Method-style members use CreateMethod and are exposed as extension methods on
 * IPointerTypeSymbol. No state is shared beyond these fields, and no call order is required once
 * the class has initialized.
 */
using System;
using System.Collections.Immutable;
using System.Threading;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class IPointerTypeSymbolShimExtensions
    {
        /// <summary>
        /// This field has to stay above every accessor field. Static field initializers run in
        /// textual order, so if it were moved below them, the CreateProperty and CreateMethod calls
        /// would read it while it is still null. If any of those calls throws, the runtime raises a
        /// TypeInitializationException on first use of the class, and every later use fails the
        /// same way.
        /// </summary>
        private static readonly Type WrappedType = typeof(IPointerTypeSymbol);
        /// <summary>
        /// The Func for a property accessor takes the instance as its only argument and returns the
        /// property's type, here IParameterSymbol. The member name is a verbatim string, so the
        /// compiler does not check that it matches an existing member.
        /// </summary>
        private static readonly Func<IPointerTypeSymbol, IParameterSymbol> ExtensionParameterAccessor = AccessorFactory.CreateProperty<Func<IPointerTypeSymbol, IParameterSymbol>>(WrappedType, @"ExtensionParameter");
        /// <summary>
        /// The get_ wrappers have no this modifier, so they are not extension methods. They have to
        /// be called through the class, as in
        /// IPointerTypeSymbolShimExtensions.get_ExtensionParameter(symbol).
        /// </summary>
        public static IParameterSymbol get_ExtensionParameter(IPointerTypeSymbol wrappedInstance) => ExtensionParameterAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPointerTypeSymbol, bool> IsClosedAccessor = AccessorFactory.CreateProperty<Func<IPointerTypeSymbol, bool>>(WrappedType, @"IsClosed");
        public static bool get_IsClosed(IPointerTypeSymbol wrappedInstance) => IsClosedAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPointerTypeSymbol, bool> IsExtensionAccessor = AccessorFactory.CreateProperty<Func<IPointerTypeSymbol, bool>>(WrappedType, @"IsExtension");
        public static bool get_IsExtension(IPointerTypeSymbol wrappedInstance) => IsExtensionAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPointerTypeSymbol, bool> IsNativeIntegerTypeAccessor = AccessorFactory.CreateProperty<Func<IPointerTypeSymbol, bool>>(WrappedType, @"IsNativeIntegerType");
        public static bool get_IsNativeIntegerType(IPointerTypeSymbol wrappedInstance) => IsNativeIntegerTypeAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPointerTypeSymbol, bool> IsReadOnlyAccessor = AccessorFactory.CreateProperty<Func<IPointerTypeSymbol, bool>>(WrappedType, @"IsReadOnly");
        public static bool get_IsReadOnly(IPointerTypeSymbol wrappedInstance) => IsReadOnlyAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPointerTypeSymbol, bool> IsRecordAccessor = AccessorFactory.CreateProperty<Func<IPointerTypeSymbol, bool>>(WrappedType, @"IsRecord");
        public static bool get_IsRecord(IPointerTypeSymbol wrappedInstance) => IsRecordAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPointerTypeSymbol, bool> IsRefLikeTypeAccessor = AccessorFactory.CreateProperty<Func<IPointerTypeSymbol, bool>>(WrappedType, @"IsRefLikeType");
        public static bool get_IsRefLikeType(IPointerTypeSymbol wrappedInstance) => IsRefLikeTypeAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPointerTypeSymbol, bool> IsTupleTypeAccessor = AccessorFactory.CreateProperty<Func<IPointerTypeSymbol, bool>>(WrappedType, @"IsTupleType");
        public static bool get_IsTupleType(IPointerTypeSymbol wrappedInstance) => IsTupleTypeAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPointerTypeSymbol, bool> IsUnionAccessor = AccessorFactory.CreateProperty<Func<IPointerTypeSymbol, bool>>(WrappedType, @"IsUnion");
        public static bool get_IsUnion(IPointerTypeSymbol wrappedInstance) => IsUnionAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPointerTypeSymbol, bool> IsUnmanagedTypeAccessor = AccessorFactory.CreateProperty<Func<IPointerTypeSymbol, bool>>(WrappedType, @"IsUnmanagedType");
        public static bool get_IsUnmanagedType(IPointerTypeSymbol wrappedInstance) => IsUnmanagedTypeAccessor.Invoke(wrappedInstance);
        /// <summary>
        /// The int from the delegate is passed straight back. No conversion or validation happens
        /// here.
        /// </summary>
        private static readonly Func<IPointerTypeSymbol, int> MetadataTokenAccessor = AccessorFactory.CreateProperty<Func<IPointerTypeSymbol, int>>(WrappedType, @"MetadataToken");
        public static int get_MetadataToken(IPointerTypeSymbol wrappedInstance) => MetadataTokenAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPointerTypeSymbol, NullableAnnotation> NullableAnnotationAccessor = AccessorFactory.CreateProperty<Func<IPointerTypeSymbol, NullableAnnotation>>(WrappedType, @"NullableAnnotation");
        public static NullableAnnotation get_NullableAnnotation(IPointerTypeSymbol wrappedInstance) => NullableAnnotationAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPointerTypeSymbol, bool> RequiresUnsafeContextAccessor = AccessorFactory.CreateProperty<Func<IPointerTypeSymbol, bool>>(WrappedType, @"RequiresUnsafeContext");
        public static bool get_RequiresUnsafeContext(IPointerTypeSymbol wrappedInstance) => RequiresUnsafeContextAccessor.Invoke(wrappedInstance);
        /// <summary>
        /// The ImmutableArray is returned exactly as the delegate yields it. Any check for an empty
        /// or default array is left to the caller.
        /// </summary>
        private static readonly Func<IPointerTypeSymbol, ImmutableArray<ITypeSymbol>> UnionCaseTypesAccessor = AccessorFactory.CreateProperty<Func<IPointerTypeSymbol, ImmutableArray<ITypeSymbol>>>(WrappedType, @"UnionCaseTypes");
        public static ImmutableArray<ITypeSymbol> get_UnionCaseTypes(IPointerTypeSymbol wrappedInstance) => UnionCaseTypesAccessor.Invoke(wrappedInstance);
        /// <summary>
        /// A method accessor's Func lists the instance first, then each parameter in declared
        /// order, then the return type. Here that is IPointerTypeSymbol, then CancellationToken,
        /// giving a ClosedDerivedTypeInfoWrapper.
        /// </summary>
        private static readonly Func<IPointerTypeSymbol, CancellationToken, ClosedDerivedTypeInfoWrapper> GetClosedDerivedTypeInfoAccessor = AccessorFactory.CreateMethod<Func<IPointerTypeSymbol, CancellationToken, ClosedDerivedTypeInfoWrapper>>(WrappedType, @"GetClosedDerivedTypeInfo");
        /// <summary>
        /// The token has no default value, so every caller has to pass one. CancellationToken.None
        /// works when cancellation is not needed. The token is forwarded untouched.
        /// </summary>
        public static ClosedDerivedTypeInfoWrapper GetClosedDerivedTypeInfo(this IPointerTypeSymbol wrappedInstance, CancellationToken cancellationToken) => GetClosedDerivedTypeInfoAccessor.Invoke(wrappedInstance, cancellationToken);
        /// <summary>
        /// ToDisplayParts and ToDisplayString take the same two arguments, topLevelNullability and
        /// then format. They differ only in returning separate display parts or a single string.
        /// </summary>
        private static readonly Func<IPointerTypeSymbol, NullableFlowState, SymbolDisplayFormat, ImmutableArray<SymbolDisplayPart>> ToDisplayPartsAccessor = AccessorFactory.CreateMethod<Func<IPointerTypeSymbol, NullableFlowState, SymbolDisplayFormat, ImmutableArray<SymbolDisplayPart>>>(WrappedType, @"ToDisplayParts");
        public static ImmutableArray<SymbolDisplayPart> ToDisplayParts(this IPointerTypeSymbol wrappedInstance, NullableFlowState topLevelNullability, SymbolDisplayFormat format) => ToDisplayPartsAccessor.Invoke(wrappedInstance, topLevelNullability, format);
        private static readonly Func<IPointerTypeSymbol, NullableFlowState, SymbolDisplayFormat, string> ToDisplayStringAccessor = AccessorFactory.CreateMethod<Func<IPointerTypeSymbol, NullableFlowState, SymbolDisplayFormat, string>>(WrappedType, @"ToDisplayString");
        /// <summary>
        /// C# binds instance members before extension methods. If the interface itself declares a
        /// matching ToDisplayString, a call in method syntax resolves to that member and never
        /// reaches this wrapper.
        /// </summary>
        public static string ToDisplayString(this IPointerTypeSymbol wrappedInstance, NullableFlowState topLevelNullability, SymbolDisplayFormat format) => ToDisplayStringAccessor.Invoke(wrappedInstance, topLevelNullability, format);
        /// <summary>
        /// The five Func type arguments map onto the wrapper's parameters in order. The first is
        /// the instance. Then semanticModel is the SemanticModel, topLevelNullability is the
        /// NullableFlowState, position is the int, and format is the SymbolDisplayFormat, with
        /// ImmutableArray&lt;SymbolDisplayPart&gt; as the result.
        /// </summary>
        private static readonly Func<IPointerTypeSymbol, SemanticModel, NullableFlowState, int, SymbolDisplayFormat, ImmutableArray<SymbolDisplayPart>> ToMinimalDisplayPartsAccessor = AccessorFactory.CreateMethod<Func<IPointerTypeSymbol, SemanticModel, NullableFlowState, int, SymbolDisplayFormat, ImmutableArray<SymbolDisplayPart>>>(WrappedType, @"ToMinimalDisplayParts");
        /// <summary>
        /// The position argument is forwarded as it is, without any range check at this level.
        /// </summary>
        public static ImmutableArray<SymbolDisplayPart> ToMinimalDisplayParts(this IPointerTypeSymbol wrappedInstance, SemanticModel semanticModel, NullableFlowState topLevelNullability, int position, SymbolDisplayFormat format) => ToMinimalDisplayPartsAccessor.Invoke(wrappedInstance, semanticModel, topLevelNullability, position, format);
        private static readonly Func<IPointerTypeSymbol, SemanticModel, NullableFlowState, int, SymbolDisplayFormat, string> ToMinimalDisplayStringAccessor = AccessorFactory.CreateMethod<Func<IPointerTypeSymbol, SemanticModel, NullableFlowState, int, SymbolDisplayFormat, string>>(WrappedType, @"ToMinimalDisplayString");
        public static string ToMinimalDisplayString(this IPointerTypeSymbol wrappedInstance, SemanticModel semanticModel, NullableFlowState topLevelNullability, int position, SymbolDisplayFormat format) => ToMinimalDisplayStringAccessor.Invoke(wrappedInstance, semanticModel, topLevelNullability, position, format);
        private static readonly Func<IPointerTypeSymbol, NullableAnnotation, ITypeSymbol> WithNullableAnnotationAccessor = AccessorFactory.CreateMethod<Func<IPointerTypeSymbol, NullableAnnotation, ITypeSymbol>>(WrappedType, @"WithNullableAnnotation");
        /// <summary>
        /// The result is typed as ITypeSymbol, not IPointerTypeSymbol. A caller needs a cast to use
        /// pointer-specific members on the returned symbol.
        /// </summary>
        public static ITypeSymbol WithNullableAnnotation(this IPointerTypeSymbol wrappedInstance, NullableAnnotation nullableAnnotation) => WithNullableAnnotationAccessor.Invoke(wrappedInstance, nullableAnnotation);
    }
}
