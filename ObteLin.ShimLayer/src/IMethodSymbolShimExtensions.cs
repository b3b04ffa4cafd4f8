/*
 * Exposes seventeen IMethodSymbol properties and two IMethodSymbol methods through delegates that
 * AccessorFactory builds once, by member name, in the class's static initializer. Property
 * accessors take only the symbol; method accessors take the symbol followed by the method's
 * arguments. The get_ methods are plain static forwarders, while Construct and
 * ReduceExtensionMember are extension methods and can be written as calls on an IMethodSymbol
 * value. Every public member only passes its arguments to its delegate and returns what comes
 * back.
 */
using System;
using System.Collections.Immutable;
using System.Reflection;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class IMethodSymbolShimExtensions
{
    /// <summary>
    /// Must precede every accessor field, since static initializers run top to bottom and each
    /// CreateProperty or CreateMethod call below reads this value.
    /// </summary>
    private static readonly Type WrappedType = typeof(IMethodSymbol);

    private static readonly Func<IMethodSymbol, IMethodSymbol> AssociatedExtensionImplementationAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, IMethodSymbol>>(WrappedType, "AssociatedExtensionImplementation");
    private static readonly Func<IMethodSymbol, bool> IsConditionalAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, bool>>(WrappedType, "IsConditional");
    private static readonly Func<IMethodSymbol, bool> IsInitOnlyAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, bool>>(WrappedType, "IsInitOnly");
    private static readonly Func<IMethodSymbol, bool> IsIteratorAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, bool>>(WrappedType, "IsIterator");
    private static readonly Func<IMethodSymbol, bool> IsPartialDefinitionAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, bool>>(WrappedType, "IsPartialDefinition");
    private static readonly Func<IMethodSymbol, bool> IsReadOnlyAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, bool>>(WrappedType, "IsReadOnly");
    private static readonly Func<IMethodSymbol, int> MetadataTokenAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, int>>(WrappedType, "MetadataToken");
    /// <summary>
    /// MethodImplAttributes is the System.Reflection enum, which is why that namespace is imported
    /// here.
    /// </summary>
    private static readonly Func<IMethodSymbol, MethodImplAttributes> MethodImplementationFlagsAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, MethodImplAttributes>>(WrappedType, "MethodImplementationFlags");
    private static readonly Func<IMethodSymbol, NullableAnnotation> ReceiverNullableAnnotationAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, NullableAnnotation>>(WrappedType, "ReceiverNullableAnnotation");
    /// <summary>
    /// Array-valued accessors hand back the ImmutableArray exactly as produced; nothing here turns
    /// a default ImmutableArray into an empty one, so callers that enumerate should consider
    /// IsDefault.
    /// </summary>
    private static readonly Func<IMethodSymbol, ImmutableArray<CustomModifier>> RefCustomModifiersAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, ImmutableArray<CustomModifier>>>(WrappedType, "RefCustomModifiers");
    private static readonly Func<IMethodSymbol, RefKind> RefKindAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, RefKind>>(WrappedType, "RefKind");
    private static readonly Func<IMethodSymbol, bool> RequiresUnsafeContextAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, bool>>(WrappedType, "RequiresUnsafeContext");
    private static readonly Func<IMethodSymbol, NullableAnnotation> ReturnNullableAnnotationAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, NullableAnnotation>>(WrappedType, "ReturnNullableAnnotation");
    private static readonly Func<IMethodSymbol, bool> ReturnsByRefAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, bool>>(WrappedType, "ReturnsByRef");
    private static readonly Func<IMethodSymbol, bool> ReturnsByRefReadonlyAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, bool>>(WrappedType, "ReturnsByRefReadonly");
    private static readonly Func<IMethodSymbol, ImmutableArray<NullableAnnotation>> TypeArgumentNullableAnnotationsAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, ImmutableArray<NullableAnnotation>>>(WrappedType, "TypeArgumentNullableAnnotations");
    private static readonly Func<IMethodSymbol, ImmutableArray<INamedTypeSymbol>> UnmanagedCallingConventionTypesAccessor =
        AccessorFactory.CreateProperty<Func<IMethodSymbol, ImmutableArray<INamedTypeSymbol>>>(WrappedType, "UnmanagedCallingConventionTypes");

    /// <summary>
    /// Bound to a method named Construct; the delegate type fixes the parameter list as receiver,
    /// then type arguments, then their nullable annotations, the same order the public Construct
    /// extension below uses.
    /// </summary>
    private static readonly Func<IMethodSymbol, ImmutableArray<ITypeSymbol>, ImmutableArray<NullableAnnotation>, IMethodSymbol> ConstructAccessor_Overload2 =
        AccessorFactory.CreateMethod<Func<IMethodSymbol, ImmutableArray<ITypeSymbol>, ImmutableArray<NullableAnnotation>, IMethodSymbol>>(WrappedType, "Construct");
    /// <summary>
    /// Bound like Construct, with a single ITypeSymbol argument after the receiver.
    /// </summary>
    private static readonly Func<IMethodSymbol, ITypeSymbol, IMethodSymbol> ReduceExtensionMemberAccessor =
        AccessorFactory.CreateMethod<Func<IMethodSymbol, ITypeSymbol, IMethodSymbol>>(WrappedType, "ReduceExtensionMember");

    /// <summary>
    /// Returns whatever the AssociatedExtensionImplementation property yields; no null check or
    /// conversion happens here, and the same holds for every get_ method in this class.
    /// </summary>
    public static IMethodSymbol get_AssociatedExtensionImplementation(IMethodSymbol wrappedInstance) =>
        AssociatedExtensionImplementationAccessor(wrappedInstance);

    public static bool get_IsConditional(IMethodSymbol wrappedInstance) =>
        IsConditionalAccessor(wrappedInstance);

    public static bool get_IsInitOnly(IMethodSymbol wrappedInstance) =>
        IsInitOnlyAccessor(wrappedInstance);

    public static bool get_IsIterator(IMethodSymbol wrappedInstance) =>
        IsIteratorAccessor(wrappedInstance);

    public static bool get_IsPartialDefinition(IMethodSymbol wrappedInstance) =>
        IsPartialDefinitionAccessor(wrappedInstance);

    public static bool get_IsReadOnly(IMethodSymbol wrappedInstance) =>
        IsReadOnlyAccessor(wrappedInstance);

    public static int get_MetadataToken(IMethodSymbol wrappedInstance) =>
        MetadataTokenAccessor(wrappedInstance);

    public static MethodImplAttributes get_MethodImplementationFlags(IMethodSymbol wrappedInstance) =>
        MethodImplementationFlagsAccessor(wrappedInstance);

    public static NullableAnnotation get_ReceiverNullableAnnotation(IMethodSymbol wrappedInstance) =>
        ReceiverNullableAnnotationAccessor(wrappedInstance);

    public static ImmutableArray<CustomModifier> get_RefCustomModifiers(IMethodSymbol wrappedInstance) =>
        RefCustomModifiersAccessor(wrappedInstance);

    public static RefKind get_RefKind(IMethodSymbol wrappedInstance) =>
        RefKindAccessor(wrappedInstance);

    public static bool get_RequiresUnsafeContext(IMethodSymbol wrappedInstance) =>
        RequiresUnsafeContextAccessor(wrappedInstance);

    public static NullableAnnotation get_ReturnNullableAnnotation(IMethodSymbol wrappedInstance) =>
        ReturnNullableAnnotationAccessor(wrappedInstance);

    public static bool get_ReturnsByRef(IMethodSymbol wrappedInstance) =>
        ReturnsByRefAccessor(wrappedInstance);

    public static bool get_ReturnsByRefReadonly(IMethodSymbol wrappedInstance) =>
        ReturnsByRefReadonlyAccessor(wrappedInstance);

    public static ImmutableArray<NullableAnnotation> get_TypeArgumentNullableAnnotations(IMethodSymbol wrappedInstance) =>
        TypeArgumentNullableAnnotationsAccessor(wrappedInstance);

    public static ImmutableArray<INamedTypeSymbol> get_UnmanagedCallingConventionTypes(IMethodSymbol wrappedInstance) =>
        UnmanagedCallingConventionTypesAccessor(wrappedInstance);

    /// <summary>
    /// Declared with this, so method.Construct(types, annotations) binds here only when the
    /// compile-time receiver offers no applicable instance Construct of that shape, because C#
    /// overload resolution prefers an applicable instance method over an extension. The two arrays
    /// are passed as given, with no check that their lengths match.
    /// </summary>
    public static IMethodSymbol Construct(this IMethodSymbol wrappedInstance, ImmutableArray<ITypeSymbol> typeArguments, ImmutableArray<NullableAnnotation> typeArgumentNullableAnnotations) =>
        ConstructAccessor_Overload2(wrappedInstance, typeArguments, typeArgumentNullableAnnotations);

    /// <summary>
    /// Also an extension method; receiverType is forwarded unchanged as the only argument after the
    /// method symbol, and the result comes straight from the bound ReduceExtensionMember.
    /// </summary>
    public static IMethodSymbol ReduceExtensionMember(this IMethodSymbol wrappedInstance, ITypeSymbol receiverType) =>
        ReduceExtensionMemberAccessor(wrappedInstance, receiverType);
}
