/*
 * Exposes six IEventSymbol properties as extension properties. Each is backed by a delegate that
 * AccessorFactory builds once, from the interface type and the member's name, when the class is
 * first used. Every getter just invokes its delegate on the given symbol.
 */
using System;
using System.ComponentModel;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

[EditorBrowsable(EditorBrowsableState.Never)]
public static class IEventSymbolShimExtensions
{
    /// <summary>
    /// Declared first because static initializers run in textual order and the accessor fields
    /// below read it.
    /// </summary>
    private static readonly Type WrappedType = typeof(IEventSymbol);
    /// <summary>
    /// If any factory call here throws, every member of the class becomes unusable through
    /// TypeInitializationException.
    /// </summary>
    private static readonly Func<IEventSymbol, bool> IsPartialDefinitionAccessor = AccessorFactory.CreateProperty<Func<IEventSymbol, bool>>(WrappedType, "IsPartialDefinition");
    private static readonly Func<IEventSymbol, int> MetadataTokenAccessor = AccessorFactory.CreateProperty<Func<IEventSymbol, int>>(WrappedType, "MetadataToken");
    private static readonly Func<IEventSymbol, NullableAnnotation> NullableAnnotationAccessor = AccessorFactory.CreateProperty<Func<IEventSymbol, NullableAnnotation>>(WrappedType, "NullableAnnotation");
    private static readonly Func<IEventSymbol, IEventSymbol> PartialDefinitionPartAccessor = AccessorFactory.CreateProperty<Func<IEventSymbol, IEventSymbol>>(WrappedType, "PartialDefinitionPart");
    private static readonly Func<IEventSymbol, IEventSymbol> PartialImplementationPartAccessor = AccessorFactory.CreateProperty<Func<IEventSymbol, IEventSymbol>>(WrappedType, "PartialImplementationPart");
    private static readonly Func<IEventSymbol, bool> RequiresUnsafeContextAccessor = AccessorFactory.CreateProperty<Func<IEventSymbol, bool>>(WrappedType, "RequiresUnsafeContext");

    /// <summary>
    /// Instance members win over extension members, so these bind only where IEventSymbol has no
    /// member of the same name. Each read calls the delegate again.
    /// </summary>
    extension(IEventSymbol wrappedInstance)
    {
        public bool IsPartialDefinition =>
            IsPartialDefinitionAccessor(wrappedInstance);

        public int MetadataToken =>
            MetadataTokenAccessor(wrappedInstance);

        public NullableAnnotation NullableAnnotation =>
            NullableAnnotationAccessor(wrappedInstance);

        public IEventSymbol PartialDefinitionPart =>
            PartialDefinitionPartAccessor(wrappedInstance);

        public IEventSymbol PartialImplementationPart =>
            PartialImplementationPartAccessor(wrappedInstance);

        public bool RequiresUnsafeContext =>
            RequiresUnsafeContextAccessor(wrappedInstance);
    }
}
