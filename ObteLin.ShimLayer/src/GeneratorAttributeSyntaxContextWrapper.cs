/*
 * Exposes a Roslyn GeneratorAttributeSyntaxContext, held only as an object, through typed
 * properties that are read by delegates built once at type initialization. Callers get a wrapper
 * from From, which checks the object with IsInstance and a per-struct type cache before storing
 * it. The four properties then pass the stored instance to their own accessor on every read.
 * Equality and hashing follow the wrapped instance, so two wrappers over one context compare
 * equal.
 */
using System;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{

    public struct GeneratorAttributeSyntaxContextWrapper: IWrapper, IEquatable<GeneratorAttributeSyntaxContextWrapper>
    {
        /// <summary>
        /// Static field initializers run in declaration order, so this field must stay above every
        /// accessor field below. An accessor declared before it would be built while WrappedType is
        /// still null.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.GeneratorAttributeSyntaxContext");

        /// <summary>
        /// Shared by all IsInstance calls on this struct and handed to CanWrap; being a
        /// ConcurrentDictionary keyed by runtime Type, it can be read and added to by concurrent
        /// callers.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();
        private readonly object wrappedInstance;

        private GeneratorAttributeSyntaxContextWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// A default wrapper hashes to 0; otherwise the hash is the wrapped instance's own, which
        /// keeps it consistent with Equals(object) treating the bare instance as equal.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Example: for a default wrapper and obj == null, the first test fails, but
        /// object.Equals(null, null) is true, so a default wrapper equals null.
        /// </summary>
        public override bool Equals(object obj) => (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
            || object.Equals(this.wrappedInstance, obj);

        public bool Equals(GeneratorAttributeSyntaxContextWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(GeneratorAttributeSyntaxContextWrapper left, GeneratorAttributeSyntaxContextWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(GeneratorAttributeSyntaxContextWrapper left, GeneratorAttributeSyntaxContextWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

        private static readonly System.Func<object, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.AttributeData>> AttributesAccessor = AccessorFactory.CreateProperty<System.Func<object, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.AttributeData>>>(WrappedType, "Attributes");

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.AttributeData> Attributes => AttributesAccessor(wrappedInstance);

        private static readonly System.Func<object, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<System.Func<object, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

        private static readonly System.Func<object, Microsoft.CodeAnalysis.SyntaxNode> TargetNodeAccessor = AccessorFactory.CreateProperty<System.Func<object, Microsoft.CodeAnalysis.SyntaxNode>>(WrappedType, "TargetNode");

        public Microsoft.CodeAnalysis.SyntaxNode TargetNode => TargetNodeAccessor(wrappedInstance);

        private static readonly System.Func<object, Microsoft.CodeAnalysis.ISymbol> TargetSymbolAccessor = AccessorFactory.CreateProperty<System.Func<object, Microsoft.CodeAnalysis.ISymbol>>(WrappedType, "TargetSymbol");

        public Microsoft.CodeAnalysis.ISymbol TargetSymbol => TargetSymbolAccessor(wrappedInstance);

        /// <summary>
        /// Null gives the default wrapper, whose instance is null; an object that IsInstance
        /// accepts is stored; anything else throws InvalidCastException naming the object's runtime
        /// type. Because the constructor is private, From, default and the parameterless struct
        /// constructor are the only ways to create one.
        /// </summary>
        public static GeneratorAttributeSyntaxContextWrapper From(object instance) =>
            instance == null
            ? default(GeneratorAttributeSyntaxContextWrapper)
            : IsInstance(instance)
                ? new GeneratorAttributeSyntaxContextWrapper(instance)
                : throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.GeneratorAttributeSyntaxContext'");

        public static bool IsInstance(object instance) => GeneratorAttributeSyntaxContextWrapper.WrappedType.CanWrap(CanWrapCache, instance);
    }
}
