/*
 * Wraps an object that passes IsInstance for the type TypeRegister resolves under the name
 * Microsoft.CodeAnalysis.IDiscardSymbol, and exposes that type's symbol members without a
 * compile-time reference to it. Each member call goes through a delegate built once by
 * AccessorFactory from WrappedType and a member name, with the wrapped object as its first
 * argument. Wrappers are created only through From, which maps null to the default wrapper and
 * rejects objects that fail IsInstance. Equality and hashing go to the wrapped object, so two
 * wrappers around the same symbol compare equal.
 */
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;
namespace ObteLin.ShimLayer
{
    public readonly struct IDiscardSymbolWrapper : IWrapper, System.IEquatable<IDiscardSymbolWrapper>
    {
        /// <summary>
        /// The wrapped symbol object; it is null only in the default wrapper, which is also what
        /// From returns for a null input.
        /// </summary>
        private readonly object wrappedInstance;

        /// <summary>
        /// Resolved during type initialization and declared ahead of every accessor field, since
        /// static initializers run in textual order and each accessor below, including the nested
        /// generic store, is built from this value.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.IDiscardSymbol", null);
        /// <summary>
        /// Per-Type boolean cache handed to CanWrap in IsInstance; being a ConcurrentDictionary, it
        /// can be shared by IsInstance calls on several threads.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> CanWrapCache = new();

        /// <summary>
        /// Each accessor field from here down pairs a delegate signature with a member name on
        /// WrappedType. The first delegate parameter is the target, typed object because the
        /// wrapped type is known only at run time, and method delegates append that method's
        /// parameters in order.
        /// </summary>
        private static readonly Func<object, bool> CanBeReferencedByNameAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "CanBeReferencedByName");
        private static readonly Func<object, Microsoft.CodeAnalysis.IAssemblySymbol> ContainingAssemblyAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.IAssemblySymbol>>(WrappedType, "ContainingAssembly");
        private static readonly Func<object, Microsoft.CodeAnalysis.IModuleSymbol> ContainingModuleAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.IModuleSymbol>>(WrappedType, "ContainingModule");
        private static readonly Func<object, Microsoft.CodeAnalysis.INamespaceSymbol> ContainingNamespaceAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.INamespaceSymbol>>(WrappedType, "ContainingNamespace");
        private static readonly Func<object, Microsoft.CodeAnalysis.ISymbol> ContainingSymbolAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.ISymbol>>(WrappedType, "ContainingSymbol");
        private static readonly Func<object, Microsoft.CodeAnalysis.INamedTypeSymbol> ContainingTypeAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.INamedTypeSymbol>>(WrappedType, "ContainingType");
        private static readonly Func<object, Microsoft.CodeAnalysis.Accessibility> DeclaredAccessibilityAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.Accessibility>>(WrappedType, "DeclaredAccessibility");
        private static readonly Func<object, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SyntaxReference>> DeclaringSyntaxReferencesAccessor = AccessorFactory.CreateProperty<Func<object, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SyntaxReference>>>(WrappedType, "DeclaringSyntaxReferences");
        private static readonly Func<object, bool> HasUnsupportedMetadataAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "HasUnsupportedMetadata");
        private static readonly Func<object, bool> IsAbstractAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsAbstract");
        private static readonly Func<object, bool> IsDefinitionAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsDefinition");
        private static readonly Func<object, bool> IsExternAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsExtern");
        private static readonly Func<object, bool> IsImplicitlyDeclaredAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsImplicitlyDeclared");
        private static readonly Func<object, bool> IsOverrideAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsOverride");
        private static readonly Func<object, bool> IsSealedAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsSealed");
        private static readonly Func<object, bool> IsStaticAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsStatic");
        private static readonly Func<object, bool> IsVirtualAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsVirtual");
        private static readonly Func<object, Microsoft.CodeAnalysis.SymbolKind> KindAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.SymbolKind>>(WrappedType, "Kind");
        private static readonly Func<object, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<object, string>>(WrappedType, "Language");
        private static readonly Func<object, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>> LocationsAccessor = AccessorFactory.CreateProperty<Func<object, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>>>(WrappedType, "Locations");
        private static readonly Func<object, string> MetadataNameAccessor = AccessorFactory.CreateProperty<Func<object, string>>(WrappedType, "MetadataName");
        private static readonly Func<object, int> MetadataTokenAccessor = AccessorFactory.CreateProperty<Func<object, int>>(WrappedType, "MetadataToken");
        private static readonly Func<object, string> NameAccessor = AccessorFactory.CreateProperty<Func<object, string>>(WrappedType, "Name");
        private static readonly Func<object, NullableAnnotation> NullableAnnotationAccessor = AccessorFactory.CreateProperty<Func<object, NullableAnnotation>>(WrappedType, "NullableAnnotation");
        private static readonly Func<object, Microsoft.CodeAnalysis.ISymbol> OriginalDefinitionAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.ISymbol>>(WrappedType, "OriginalDefinition");
        private static readonly Func<object, bool> RequiresUnsafeContextAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "RequiresUnsafeContext");
        private static readonly Func<object, Microsoft.CodeAnalysis.ITypeSymbol> TypeAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.ITypeSymbol>>(WrappedType, "Type");
        /// <summary>
        /// The non-generic Accept overload is cached here; the generic overload with the same name
        /// is cached per result type in the nested store below.
        /// </summary>
        private static readonly Action<object, Microsoft.CodeAnalysis.SymbolVisitor> AcceptAccessor = AccessorFactory.CreateMethod<Action<object, Microsoft.CodeAnalysis.SymbolVisitor>>(WrappedType, "Accept");
        private static readonly Func<object, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.AttributeData>> GetAttributesAccessor = AccessorFactory.CreateMethod<Func<object, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.AttributeData>>>(WrappedType, "GetAttributes");
        private static readonly Func<object, string> GetDocumentationCommentIdAccessor = AccessorFactory.CreateMethod<Func<object, string>>(WrappedType, "GetDocumentationCommentId");
        /// <summary>
        /// Parameters after the target are, in order, the preferred culture, the expand-includes
        /// flag and the cancellation token, the same order GetDocumentationCommentXml passes them.
        /// </summary>
        private static readonly Func<object, System.Globalization.CultureInfo, bool, System.Threading.CancellationToken, string> GetDocumentationCommentXmlAccessor = AccessorFactory.CreateMethod<Func<object, System.Globalization.CultureInfo, bool, System.Threading.CancellationToken, string>>(WrappedType, "GetDocumentationCommentXml");
        private static readonly Func<object, Microsoft.CodeAnalysis.SymbolDisplayFormat, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SymbolDisplayPart>> ToDisplayPartsAccessor = AccessorFactory.CreateMethod<Func<object, Microsoft.CodeAnalysis.SymbolDisplayFormat, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SymbolDisplayPart>>>(WrappedType, "ToDisplayParts");
        private static readonly Func<object, Microsoft.CodeAnalysis.SymbolDisplayFormat, string> ToDisplayStringAccessor = AccessorFactory.CreateMethod<Func<object, Microsoft.CodeAnalysis.SymbolDisplayFormat, string>>(WrappedType, "ToDisplayString");
        private static readonly Func<object, Microsoft.CodeAnalysis.SemanticModel, int, Microsoft.CodeAnalysis.SymbolDisplayFormat, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SymbolDisplayPart>> ToMinimalDisplayPartsAccessor = AccessorFactory.CreateMethod<Func<object, Microsoft.CodeAnalysis.SemanticModel, int, Microsoft.CodeAnalysis.SymbolDisplayFormat, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SymbolDisplayPart>>>(WrappedType, "ToMinimalDisplayParts");
        private static readonly Func<object, Microsoft.CodeAnalysis.SemanticModel, int, Microsoft.CodeAnalysis.SymbolDisplayFormat, string> ToMinimalDisplayStringAccessor = AccessorFactory.CreateMethod<Func<object, Microsoft.CodeAnalysis.SemanticModel, int, Microsoft.CodeAnalysis.SymbolDisplayFormat, string>>(WrappedType, "ToMinimalDisplayString");

        /// <summary>
        /// A generic delegate cannot sit in one static field, so this nested generic class holds
        /// one per TResult: the runtime creates and initializes a separate closed class, with its
        /// own field, the first time Accept&lt;TResult&gt; runs with that type. For example,
        /// Accept&lt;string&gt; and Accept&lt;int&gt; each build and keep their own delegate.
        /// </summary>
        private static class AcceptAccessor_Overload3_GenericStore<TResult>
        {
            /// <summary>
            /// Passes typeof(TResult) as the extra type array, which is what sets this request
            /// apart from the non-generic Accept field that uses the same member name.
            /// </summary>
            public static readonly Func<object, Microsoft.CodeAnalysis.SymbolVisitor<TResult>, TResult> AcceptAccessor_Overload3 = AccessorFactory.CreateMethod<Func<object, Microsoft.CodeAnalysis.SymbolVisitor<TResult>, TResult>>(WrappedType, "Accept", new[] { typeof(TResult) });
        }

        /// <summary>
        /// Private: outside this struct, wrappers come only from From, which checks IsInstance
        /// first, or from default, which holds null.
        /// </summary>
        private IDiscardSymbolWrapper(object wrappedInstance) => this.wrappedInstance = wrappedInstance;

        /// <summary>
        /// The explicit interface member and the public property below return the same field, so
        /// code holding only an IWrapper can still reach the symbol.
        /// </summary>
        object IWrapper.WrappedInstance =>
            wrappedInstance;

        public object WrappedInstance =>
            wrappedInstance;

        /// <summary>
        /// Kept in line with Equals by hashing the wrapped object; the default wrapper hashes to 0.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Accepts either another wrapper or a raw object. Example: for wrapper w around symbol S,
        /// w.Equals(S) is true through the first branch, and w.Equals(a boxed wrapper around S) is
        /// true through the second. A default wrapper equals null, since Equals(null, null) is
        /// true.
        /// </summary>
        public override bool Equals(object obj)
        {
            // as yields null for any obj not implementing IWrapper, including null itself, which
            // sends it to the direct comparison against the wrapped object.
            var other = obj as IWrapper;
            return other is null
                ? Equals(wrappedInstance, obj)
                : Equals(wrappedInstance, other.WrappedInstance) || Equals(wrappedInstance, obj);
        }
        /// <summary>
        /// Typed overload used through IEquatable; compares wrapped objects only and needs no
        /// boxing of the other wrapper.
        /// </summary>
        public bool Equals(IDiscardSymbolWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);
        /// <summary>
        /// Two default wrappers compare equal here, as both hold null.
        /// </summary>
        public static bool operator ==(IDiscardSymbolWrapper left, IDiscardSymbolWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(IDiscardSymbolWrapper left, IDiscardSymbolWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Each property and method from here to ToMinimalDisplayString forwards to its cached
        /// delegate with the wrapped object as first argument, adds no checks of its own and
        /// returns the wrapped symbol's result unchanged.
        /// </summary>
        public bool CanBeReferencedByName =>
            CanBeReferencedByNameAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.IAssemblySymbol ContainingAssembly =>
            ContainingAssemblyAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.IModuleSymbol ContainingModule =>
            ContainingModuleAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.INamespaceSymbol ContainingNamespace =>
            ContainingNamespaceAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.ISymbol ContainingSymbol =>
            ContainingSymbolAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.INamedTypeSymbol ContainingType =>
            ContainingTypeAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.Accessibility DeclaredAccessibility =>
            DeclaredAccessibilityAccessor(this.wrappedInstance);

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SyntaxReference> DeclaringSyntaxReferences =>
            DeclaringSyntaxReferencesAccessor(this.wrappedInstance);

        public bool HasUnsupportedMetadata =>
            HasUnsupportedMetadataAccessor(this.wrappedInstance);

        public bool IsAbstract =>
            IsAbstractAccessor(this.wrappedInstance);

        public bool IsDefinition =>
            IsDefinitionAccessor(this.wrappedInstance);

        public bool IsExtern =>
            IsExternAccessor(this.wrappedInstance);

        public bool IsImplicitlyDeclared =>
            IsImplicitlyDeclaredAccessor(this.wrappedInstance);

        public bool IsOverride =>
            IsOverrideAccessor(this.wrappedInstance);

        public bool IsSealed =>
            IsSealedAccessor(this.wrappedInstance);

        public bool IsStatic =>
            IsStaticAccessor(this.wrappedInstance);

        public bool IsVirtual =>
            IsVirtualAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.SymbolKind Kind =>
            KindAccessor(this.wrappedInstance);

        public string Language =>
            LanguageAccessor(this.wrappedInstance);

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location> Locations =>
            LocationsAccessor(this.wrappedInstance);

        public string MetadataName =>
            MetadataNameAccessor(this.wrappedInstance);

        public int MetadataToken =>
            MetadataTokenAccessor(this.wrappedInstance);

        public string Name =>
            NameAccessor(this.wrappedInstance);

        public NullableAnnotation NullableAnnotation =>
            NullableAnnotationAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.ISymbol OriginalDefinition =>
            OriginalDefinitionAccessor(this.wrappedInstance);

        public bool RequiresUnsafeContext =>
            RequiresUnsafeContextAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.ITypeSymbol Type =>
            TypeAccessor(this.wrappedInstance);

        public void Accept(Microsoft.CodeAnalysis.SymbolVisitor visitor) =>
            AcceptAccessor(this.wrappedInstance, visitor);

        /// <summary>
        /// Reads the delegate from the store closed over TResult; the first call for a new TResult
        /// runs that store's initialization, which builds the delegate.
        /// </summary>
        public TResult Accept<TResult>(Microsoft.CodeAnalysis.SymbolVisitor<TResult> visitor) =>
            AcceptAccessor_Overload3_GenericStore<TResult>.AcceptAccessor_Overload3(this.wrappedInstance, visitor);

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.AttributeData> GetAttributes() =>
            GetAttributesAccessor(this.wrappedInstance);

        public string GetDocumentationCommentId() =>
            GetDocumentationCommentIdAccessor(this.wrappedInstance);

        public string GetDocumentationCommentXml(System.Globalization.CultureInfo preferredCulture, bool expandIncludes, System.Threading.CancellationToken cancellationToken) =>
            GetDocumentationCommentXmlAccessor(this.wrappedInstance, preferredCulture, expandIncludes, cancellationToken);

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SymbolDisplayPart> ToDisplayParts(Microsoft.CodeAnalysis.SymbolDisplayFormat format) =>
            ToDisplayPartsAccessor(this.wrappedInstance, format);

        public string ToDisplayString(Microsoft.CodeAnalysis.SymbolDisplayFormat format) =>
            ToDisplayStringAccessor(this.wrappedInstance, format);

        /// <summary>
        /// semanticModel, position and format are forwarded in the same order the accessor field's
        /// signature declares them.
        /// </summary>
        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SymbolDisplayPart> ToMinimalDisplayParts(Microsoft.CodeAnalysis.SemanticModel semanticModel, int position, Microsoft.CodeAnalysis.SymbolDisplayFormat format) =>
            ToMinimalDisplayPartsAccessor(this.wrappedInstance, semanticModel, position, format);

        public string ToMinimalDisplayString(Microsoft.CodeAnalysis.SemanticModel semanticModel, int position, Microsoft.CodeAnalysis.SymbolDisplayFormat format) =>
            ToMinimalDisplayStringAccessor(this.wrappedInstance, semanticModel, position, format);

        /// <summary>
        /// The only public way to wrap a live object; IsInstance can be called first to test an
        /// object without risking the exception below.
        /// </summary>
        public static ObteLin.ShimLayer.IDiscardSymbolWrapper From(object instance)
        {
            // A null input yields the default wrapper rather than an exception, so
            // From(null).WrappedInstance is null.
            if (instance is null)
            {
                return default;
            }
            // IsInstance is the sole gate: an object that passes is stored as is, without
            // conversion.
            if (IsInstance(instance))
            {
                return new ObteLin.ShimLayer.IDiscardSymbolWrapper(instance);
            }
            else
            {
                // The message names the runtime type of the rejected object and the target
                // interface name.
                throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.IDiscardSymbol'");
            }

        }

        /// <summary>
        /// Hands the type check to CanWrap on WrappedType, passing the shared CanWrapCache keyed by
        /// Type.
        /// </summary>
        public static bool IsInstance(object instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}
