/*
 * Exposes ten properties on Roslyn's IFieldSymbol as C# extension properties that read their
 * values through delegates instead of direct member access. Each delegate comes from
 * AccessorFactory.CreateProperty, given the interface type and a property name, and is stored in a
 * static readonly field when the class is initialized. Each extension property passes its receiver
 * straight to its delegate and returns the result unchanged.
 */
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
namespace ObteLin.ShimLayer
{
    public static class IFieldSymbolShimExtensions
    {
        /// <summary>
        /// Inside this block, wrappedInstance is the receiver of each property, so callers write
        /// field.IsRequired and the call becomes IsRequiredAccessor(field).
        /// </summary>
        extension(IFieldSymbol wrappedInstance)
        {
            public IFieldSymbol CorrespondingTupleField =>
                CorrespondingTupleFieldAccessor(wrappedInstance);

            public Int32 FixedSize =>
                FixedSizeAccessor(wrappedInstance);

            public Boolean IsExplicitlyNamedTupleElement =>
                IsExplicitlyNamedTupleElementAccessor(wrappedInstance);

            public Boolean IsFixedSizeBuffer =>
                IsFixedSizeBufferAccessor(wrappedInstance);

            public Boolean IsRequired =>
                IsRequiredAccessor(wrappedInstance);

            public Int32 MetadataToken =>
                MetadataTokenAccessor(wrappedInstance);

            public NullableAnnotation NullableAnnotation =>
                NullableAnnotationAccessor(wrappedInstance);

            public ImmutableArray<CustomModifier> RefCustomModifiers =>
                RefCustomModifiersAccessor(wrappedInstance);

            public RefKind RefKind =>
                RefKindAccessor(wrappedInstance);

            public Boolean RequiresUnsafeContext =>
                RequiresUnsafeContextAccessor(wrappedInstance);
        }

        /// <summary>
        /// This must stay above the accessor fields: static initializers run in textual order, so
        /// moving it below them would pass null to every CreateProperty call.
        /// </summary>
        private readonly static Type WrappedType = typeof(IFieldSymbol);
        /// <summary>
        /// Each delegate is built once, on first use of the class, and reused on every access. The
        /// string names the property to read, and the delegate's type fixes the return type, so
        /// both must change together.
        /// </summary>
        private readonly static Func<IFieldSymbol,IFieldSymbol> CorrespondingTupleFieldAccessor = AccessorFactory.CreateProperty<Func<IFieldSymbol,IFieldSymbol>>(WrappedType, "CorrespondingTupleField");
        private readonly static Func<IFieldSymbol,Int32> FixedSizeAccessor = AccessorFactory.CreateProperty<Func<IFieldSymbol,Int32>>(WrappedType, "FixedSize");
        private readonly static Func<IFieldSymbol,Boolean> IsExplicitlyNamedTupleElementAccessor = AccessorFactory.CreateProperty<Func<IFieldSymbol,Boolean>>(WrappedType, "IsExplicitlyNamedTupleElement");
        private readonly static Func<IFieldSymbol,Boolean> IsFixedSizeBufferAccessor = AccessorFactory.CreateProperty<Func<IFieldSymbol,Boolean>>(WrappedType, "IsFixedSizeBuffer");
        private readonly static Func<IFieldSymbol,Boolean> IsRequiredAccessor = AccessorFactory.CreateProperty<Func<IFieldSymbol,Boolean>>(WrappedType, "IsRequired");
        private readonly static Func<IFieldSymbol,Int32> MetadataTokenAccessor = AccessorFactory.CreateProperty<Func<IFieldSymbol,Int32>>(WrappedType, "MetadataToken");
        private readonly static Func<IFieldSymbol,NullableAnnotation> NullableAnnotationAccessor = AccessorFactory.CreateProperty<Func<IFieldSymbol,NullableAnnotation>>(WrappedType, "NullableAnnotation");
        private readonly static Func<IFieldSymbol,ImmutableArray<CustomModifier>> RefCustomModifiersAccessor = AccessorFactory.CreateProperty<Func<IFieldSymbol,ImmutableArray<CustomModifier>>>(WrappedType, "RefCustomModifiers");
        private readonly static Func<IFieldSymbol,RefKind> RefKindAccessor = AccessorFactory.CreateProperty<Func<IFieldSymbol,RefKind>>(WrappedType, "RefKind");
        /// <summary>
        /// A new property needs both a field here and a forwarding property in the extension block
        /// above.
        /// </summary>
        private readonly static Func<IFieldSymbol,Boolean> RequiresUnsafeContextAccessor = AccessorFactory.CreateProperty<Func<IFieldSymbol,Boolean>>(WrappedType, "RequiresUnsafeContext");
    }
}
