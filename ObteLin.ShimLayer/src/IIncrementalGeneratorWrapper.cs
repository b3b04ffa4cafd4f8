/*
 * Wraps an object implementing the IIncrementalGenerator interface, which is looked up by name at
 * run time, so a generator can be handled without a compile-time reference to that interface.
 * Initialize forwards an IncrementalGeneratorInitializationContextWrapper to the held generator
 * through a delegate built once from the looked-up type. From and IsInstance decide what may be
 * wrapped, and equality compares the held generator.
 */
#nullable enable

using System;
using System.Collections.Concurrent;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct IIncrementalGeneratorWrapper : IWrapper, IEquatable<IIncrementalGeneratorWrapper>
    {
        /// <summary>
        /// This lookup must come before InitializeAccessor, because static initialisers run in
        /// order and that field reads it.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.IIncrementalGenerator", null);
        private static readonly ConcurrentDictionary<Type, Boolean> CanWrapCache = new ConcurrentDictionary<Type, Boolean>();
        /// <summary>
        /// The delegate takes the context as the wrapper struct, so callers never unwrap the
        /// context themselves before calling Initialize.
        /// </summary>
        private static readonly Action<Object, IncrementalGeneratorInitializationContextWrapper> InitializeAccessor = AccessorFactory.CreateMethod<Action<Object, IncrementalGeneratorInitializationContextWrapper>>(WrappedType, "Initialize");
        private readonly Object wrappedInstance;
        private IIncrementalGeneratorWrapper(Object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Object WrappedInstance => this.wrappedInstance;
        Object IWrapper.WrappedInstance => this.WrappedInstance;
        public override Int32 GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// A wrapper equals another wrapper or the raw object when the held instances are equal; the
        /// raw object's own Equals does not match the wrapper back.
        /// </summary>
        public override Boolean Equals(Object obj) => obj is IWrapper wrapper && Object.Equals(this.wrappedInstance, wrapper.WrappedInstance) || Object.Equals(this.wrappedInstance, obj);
        /// <summary>
        /// Unlike the Object overload, this one and the operators compare only two wrappers of this
        /// type, and they avoid boxing.
        /// </summary>
        public Boolean Equals(IIncrementalGeneratorWrapper other) => Object.Equals(this.wrappedInstance, other.wrappedInstance);
        public static Boolean operator ==(IIncrementalGeneratorWrapper left, IIncrementalGeneratorWrapper right) => Object.Equals(left.wrappedInstance, right.wrappedInstance);
        public static Boolean operator !=(IIncrementalGeneratorWrapper left, IIncrementalGeneratorWrapper right) => !Object.Equals(left.wrappedInstance, right.wrappedInstance);
        public void Initialize(IncrementalGeneratorInitializationContextWrapper context) => IIncrementalGeneratorWrapper.InitializeAccessor(this.wrappedInstance, context);
        /// <summary>
        /// Returns default for null. It wraps only objects that pass IsInstance and throws
        /// InvalidCastException for anything else, naming the rejected type.
        /// </summary>
        public static IIncrementalGeneratorWrapper From(Object instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new IIncrementalGeneratorWrapper(instance);
            }
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.IIncrementalGenerator'");
        }
        public static Boolean IsInstance(Object instance) => WrappedType.CanWrap(CanWrapCache, instance);
    }
}
