/*
 * Gives access to IPropertySymbol members through delegates that AccessorFactory builds once, from
 * WrappedType and a member-name string, during static initialization. Each public method forwards
 * to its own delegate and returns the result unchanged. Properties are exposed as plain static
 * get_ methods, which are called through the class name. The single method-style member,
 * ReduceExtensionMember, is an extension method on IPropertySymbol.
 */
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class IPropertySymbolShimExtensions
    {
        /// <summary>
        /// This field has to stay above the accessor fields. Static initializers run top to bottom,
        /// and the accessors read this value while they are being built.
        /// </summary>
        private static readonly Type WrappedType = typeof(IPropertySymbol);
        /// <summary>
        /// Member names are passed as strings, so a misspelled name is not caught at compile time.
        /// It would only show up when AccessorFactory runs during type initialization.
        /// </summary>
        private static readonly Func<IPropertySymbol, bool> IsPartialDefinitionAccessor = AccessorFactory.CreateProperty<Func<IPropertySymbol, bool>>(WrappedType, @"IsPartialDefinition");
        public static bool get_IsPartialDefinition(IPropertySymbol wrappedInstance) => IsPartialDefinitionAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPropertySymbol, bool> IsRequiredAccessor = AccessorFactory.CreateProperty<Func<IPropertySymbol, bool>>(WrappedType, @"IsRequired");
        public static bool get_IsRequired(IPropertySymbol wrappedInstance) => IsRequiredAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPropertySymbol, int> MetadataTokenAccessor = AccessorFactory.CreateProperty<Func<IPropertySymbol, int>>(WrappedType, @"MetadataToken");
        public static int get_MetadataToken(IPropertySymbol wrappedInstance) => MetadataTokenAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPropertySymbol, NullableAnnotation> NullableAnnotationAccessor = AccessorFactory.CreateProperty<Func<IPropertySymbol, NullableAnnotation>>(WrappedType, @"NullableAnnotation");
        public static NullableAnnotation get_NullableAnnotation(IPropertySymbol wrappedInstance) => NullableAnnotationAccessor.Invoke(wrappedInstance);
        /// <summary>
        /// The partial-part accessors return IPropertySymbol directly. Any null result passes
        /// through to the caller unchanged.
        /// </summary>
        private static readonly Func<IPropertySymbol, IPropertySymbol> PartialDefinitionPartAccessor = AccessorFactory.CreateProperty<Func<IPropertySymbol, IPropertySymbol>>(WrappedType, @"PartialDefinitionPart");
        public static IPropertySymbol get_PartialDefinitionPart(IPropertySymbol wrappedInstance) => PartialDefinitionPartAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPropertySymbol, IPropertySymbol> PartialImplementationPartAccessor = AccessorFactory.CreateProperty<Func<IPropertySymbol, IPropertySymbol>>(WrappedType, @"PartialImplementationPart");
        public static IPropertySymbol get_PartialImplementationPart(IPropertySymbol wrappedInstance) => PartialImplementationPartAccessor.Invoke(wrappedInstance);
        /// <summary>
        /// The ImmutableArray is passed through without any check for an empty or default value.
        /// </summary>
        private static readonly Func<IPropertySymbol, ImmutableArray<CustomModifier>> RefCustomModifiersAccessor = AccessorFactory.CreateProperty<Func<IPropertySymbol, ImmutableArray<CustomModifier>>>(WrappedType, @"RefCustomModifiers");
        public static ImmutableArray<CustomModifier> get_RefCustomModifiers(IPropertySymbol wrappedInstance) => RefCustomModifiersAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPropertySymbol, RefKind> RefKindAccessor = AccessorFactory.CreateProperty<Func<IPropertySymbol, RefKind>>(WrappedType, @"RefKind");
        public static RefKind get_RefKind(IPropertySymbol wrappedInstance) => RefKindAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPropertySymbol, bool> RequiresUnsafeContextAccessor = AccessorFactory.CreateProperty<Func<IPropertySymbol, bool>>(WrappedType, @"RequiresUnsafeContext");
        public static bool get_RequiresUnsafeContext(IPropertySymbol wrappedInstance) => RequiresUnsafeContextAccessor.Invoke(wrappedInstance);
        /// <summary>
        /// ReturnsByRef and ReturnsByRefReadonly are separate accessors, each read with its own
        /// delegate call.
        /// </summary>
        private static readonly Func<IPropertySymbol, bool> ReturnsByRefAccessor = AccessorFactory.CreateProperty<Func<IPropertySymbol, bool>>(WrappedType, @"ReturnsByRef");
        public static bool get_ReturnsByRef(IPropertySymbol wrappedInstance) => ReturnsByRefAccessor.Invoke(wrappedInstance);
        private static readonly Func<IPropertySymbol, bool> ReturnsByRefReadonlyAccessor = AccessorFactory.CreateProperty<Func<IPropertySymbol, bool>>(WrappedType, @"ReturnsByRefReadonly");
        public static bool get_ReturnsByRefReadonly(IPropertySymbol wrappedInstance) => ReturnsByRefReadonlyAccessor.Invoke(wrappedInstance);
        /// <summary>
        /// Because this is a CreateMethod accessor, its Func lists the instance, then the
        /// ITypeSymbol receiver, then the IPropertySymbol result.
        /// </summary>
        private static readonly Func<IPropertySymbol, ITypeSymbol, IPropertySymbol> ReduceExtensionMemberAccessor = AccessorFactory.CreateMethod<Func<IPropertySymbol, ITypeSymbol, IPropertySymbol>>(WrappedType, @"ReduceExtensionMember");
        /// <summary>
        /// The receiverType argument is forwarded unchanged. This wrapper checks neither argument.
        /// </summary>
        public static IPropertySymbol ReduceExtensionMember(this IPropertySymbol wrappedInstance, ITypeSymbol receiverType) => ReduceExtensionMemberAccessor.Invoke(wrappedInstance, receiverType);
    }
}
