/*
 * Wraps an IncrementalGeneratorPostInitializationContext object whose type is looked up by name at
 * run time. This is the context that RegisterPostInitializationOutput callbacks receive.
 * CancellationToken, AddEmbeddedAttributeDefinition and two AddSource overloads forward to the
 * held object through delegates built once from that type. SourceText comes from a compile-time
 * reference, while the context type itself is resolved by name. From validates and wraps, and
 * equality follows the held object.
 */
#nullable enable

using System;
using System.Collections.Concurrent;
using System.Threading;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct IncrementalGeneratorPostInitializationContextWrapper : IWrapper, IEquatable<IncrementalGeneratorPostInitializationContextWrapper>
    {
        /// <summary>
        /// The four accessor fields read this during static initialisation, which runs top to
        /// bottom, so it must stay first.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.IncrementalGeneratorPostInitializationContext", null);
        private static readonly ConcurrentDictionary<Type, Boolean> CanWrapCache = new ConcurrentDictionary<Type, Boolean>();
        private static readonly Func<Object, CancellationToken> CancellationTokenAccessor = AccessorFactory.CreateProperty<Func<Object, CancellationToken>>(WrappedType, "CancellationToken");
        /// <summary>
        /// Action&lt;Object&gt; carries only the target, which matches an
        /// AddEmbeddedAttributeDefinition that takes no arguments.
        /// </summary>
        private static readonly Action<Object> AddEmbeddedAttributeDefinitionAccessor = AccessorFactory.CreateMethod<Action<Object>>(WrappedType, "AddEmbeddedAttributeDefinition");
        /// <summary>
        /// The delegate's last parameter, SourceText here and String in the next field, is what
        /// separates the two AddSource overloads looked up under one name.
        /// </summary>
        private static readonly Action<Object, String, SourceText> AddSourceAccessor = AccessorFactory.CreateMethod<Action<Object, String, SourceText>>(WrappedType, "AddSource");
        /// <summary>
        /// The suffix only keeps this field name distinct from the SourceText accessor above.
        /// </summary>
        private static readonly Action<Object, String, String> AddSourceAccessor_Overload2 = AccessorFactory.CreateMethod<Action<Object, String, String>>(WrappedType, "AddSource");
        private readonly Object wrappedInstance;
        private IncrementalGeneratorPostInitializationContextWrapper(Object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Object WrappedInstance => this.wrappedInstance;
        Object IWrapper.WrappedInstance => this.WrappedInstance;
        public override Int32 GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;
        public override Boolean Equals(Object obj) => obj is IWrapper wrapper && Object.Equals(this.wrappedInstance, wrapper.WrappedInstance) || Object.Equals(this.wrappedInstance, obj);
        public Boolean Equals(IncrementalGeneratorPostInitializationContextWrapper other) => Object.Equals(this.wrappedInstance, other.wrappedInstance);
        public static Boolean operator ==(IncrementalGeneratorPostInitializationContextWrapper left, IncrementalGeneratorPostInitializationContextWrapper right) => Object.Equals(left.wrappedInstance, right.wrappedInstance);
        public static Boolean operator !=(IncrementalGeneratorPostInitializationContextWrapper left, IncrementalGeneratorPostInitializationContextWrapper right) => !Object.Equals(left.wrappedInstance, right.wrappedInstance);
        public CancellationToken CancellationToken => IncrementalGeneratorPostInitializationContextWrapper.CancellationTokenAccessor(this.wrappedInstance);
        public void AddEmbeddedAttributeDefinition() => IncrementalGeneratorPostInitializationContextWrapper.AddEmbeddedAttributeDefinitionAccessor(this.wrappedInstance);
        /// <summary>
        /// The argument's static type picks the overload and so the accessor. A bare null hint-text
        /// argument is ambiguous between SourceText and String and needs a cast.
        /// </summary>
        public void AddSource(String hintName, SourceText sourceText) => IncrementalGeneratorPostInitializationContextWrapper.AddSourceAccessor(this.wrappedInstance, hintName, sourceText);
        public void AddSource(String hintName, String source) => IncrementalGeneratorPostInitializationContextWrapper.AddSourceAccessor_Overload2(this.wrappedInstance, hintName, source);
        /// <summary>
        /// Returns default for null, so calling a member on the result passes a null target to its
        /// accessor. Other objects must pass IsInstance, or InvalidCastException is thrown.
        /// </summary>
        public static IncrementalGeneratorPostInitializationContextWrapper From(Object instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new IncrementalGeneratorPostInitializationContextWrapper(instance);
            }
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.IncrementalGeneratorPostInitializationContext'");
        }
        /// <summary>
        /// This is checked against the per-struct cache declared above, the same one that From
        /// relies on.
        /// </summary>
        public static Boolean IsInstance(Object instance) => WrappedType.CanWrap(CanWrapCache, instance);
    }
}
