/*
 * Wraps a PreCompilationSourceProductionContext object whose type is resolved by name at run time.
 * It exposes CancellationToken and two AddSource overloads through delegates created once from
 * that type. The held object is a plain reference inside a readonly struct, so copies of the
 * wrapper act on the same context. Equality, hashing and the operators compare that reference's
 * Equals result. From is the entry point and admits only objects that pass IsInstance.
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
    public readonly struct PreCompilationSourceProductionContextWrapper : IWrapper, IEquatable<PreCompilationSourceProductionContextWrapper>
    {
        /// <summary>
        /// Keep this above the three accessor fields, because static initialisers run in order and
        /// each of them reads it.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.PreCompilationSourceProductionContext", null);
        /// <summary>
        /// This cache belongs to this struct alone and reaches CanWrap through IsInstance;
        /// ConcurrentDictionary allows concurrent lookups.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, Boolean> CanWrapCache = new ConcurrentDictionary<Type, Boolean>();
        private static readonly Func<Object, CancellationToken> CancellationTokenAccessor = AccessorFactory.CreateProperty<Func<Object, CancellationToken>>(WrappedType, "CancellationToken");
        /// <summary>
        /// The two AddSource accessors share a member name and differ only in the delegate's third
        /// parameter type, SourceText or String.
        /// </summary>
        private static readonly Action<Object, String, SourceText> AddSourceAccessor = AccessorFactory.CreateMethod<Action<Object, String, SourceText>>(WrappedType, "AddSource");
        private static readonly Action<Object, String, String> AddSourceAccessor_Overload2 = AccessorFactory.CreateMethod<Action<Object, String, String>>(WrappedType, "AddSource");
        private readonly Object wrappedInstance;
        private PreCompilationSourceProductionContextWrapper(Object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Object WrappedInstance => this.wrappedInstance;
        Object IWrapper.WrappedInstance => this.WrappedInstance;
        public override Int32 GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// &amp;&amp; binds before ||, so a match comes either from any IWrapper over an equal
        /// object or from obj equalling the held object directly.
        /// </summary>
        public override Boolean Equals(Object obj) => obj is IWrapper wrapper && Object.Equals(this.wrappedInstance, wrapper.WrappedInstance) || Object.Equals(this.wrappedInstance, obj);
        public Boolean Equals(PreCompilationSourceProductionContextWrapper other) => Object.Equals(this.wrappedInstance, other.wrappedInstance);
        public static Boolean operator ==(PreCompilationSourceProductionContextWrapper left, PreCompilationSourceProductionContextWrapper right) => Object.Equals(left.wrappedInstance, right.wrappedInstance);
        public static Boolean operator !=(PreCompilationSourceProductionContextWrapper left, PreCompilationSourceProductionContextWrapper right) => !Object.Equals(left.wrappedInstance, right.wrappedInstance);
        public CancellationToken CancellationToken => PreCompilationSourceProductionContextWrapper.CancellationTokenAccessor(this.wrappedInstance);
        /// <summary>
        /// Which accessor runs depends on the argument's compile-time type. A null second argument
        /// must be cast to SourceText or String to compile.
        /// </summary>
        public void AddSource(String hintName, SourceText sourceText) => PreCompilationSourceProductionContextWrapper.AddSourceAccessor(this.wrappedInstance, hintName, sourceText);
        public void AddSource(String hintName, String source) => PreCompilationSourceProductionContextWrapper.AddSourceAccessor_Overload2(this.wrappedInstance, hintName, source);
        /// <summary>
        /// Null gives the default wrapper with a null WrappedInstance and hash code 0. A mismatched
        /// object throws InvalidCastException naming its runtime type.
        /// </summary>
        public static PreCompilationSourceProductionContextWrapper From(Object instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new PreCompilationSourceProductionContextWrapper(instance);
            }
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.PreCompilationSourceProductionContext'");
        }
        public static Boolean IsInstance(Object instance) => WrappedType.CanWrap(CanWrapCache, instance);
    }
}
