/*
 * Wraps, in a struct, an object of the type that TypeRegister.LatestType finds under
 * "Microsoft.CodeAnalysis.CSharp.SyntaxTokenParser". It forwards Dispose and SkipForwardTo to
 * delegates from AccessorFactory. Construction, null handling, equality and type checks follow the
 * same rules as InterceptableLocationWrapper: From turns null into default and rejects objects
 * that IsInstance refuses.
 */
using System;
using System.Collections.Concurrent;

namespace ObteLin.ShimLayer
{
    public struct SyntaxTokenParserWrapper : IWrapper, IEquatable<SyntaxTokenParserWrapper>
    {
        /// <summary>
        /// The field holds an object reference, so every copy of the struct refers to the same
        /// parser object. Calling Dispose or SkipForwardTo through one copy reaches the object that
        /// every copy sees.
        /// </summary>
        private readonly object wrappedInstance;

        private SyntaxTokenParserWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);

        public bool Equals(SyntaxTokenParserWrapper other) =>
            object.Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(SyntaxTokenParserWrapper left, SyntaxTokenParserWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(SyntaxTokenParserWrapper left, SyntaxTokenParserWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Returns nothing: the Action delegate only forwards the call, with the stored object as
        /// its sole argument.
        /// </summary>
        public void Dispose() =>
            DisposeAccessor(wrappedInstance);

        /// <summary>
        /// position goes unchanged to the accessor as its second argument.
        /// </summary>
        public void SkipForwardTo(int position) =>
            SkipForwardToAccessor(wrappedInstance, position);

        public static SyntaxTokenParserWrapper From(object instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new SyntaxTokenParserWrapper(instance);
            }
            throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.CSharp.SyntaxTokenParser'");
        }

        public static bool IsInstance(object instance) =>
            ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        /// <summary>
        /// Must stay above DisposeAccessor and SkipForwardToAccessor, because static initializers
        /// run in textual order and both of them read WrappedType.
        /// </summary>
        private static readonly Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.SyntaxTokenParser", null);
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Action<object /*Microsoft.CodeAnalysis.CSharp.SyntaxTokenParser*/> DisposeAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Action<object /*Microsoft.CodeAnalysis.CSharp.SyntaxTokenParser*/>>(WrappedType, "Dispose");
        /// <summary>
        /// An Action is used rather than a Func because the forwarded call returns nothing. The int
        /// parameter matches SkipForwardTo's position.
        /// </summary>
        private static readonly Action<object /*Microsoft.CodeAnalysis.CSharp.SyntaxTokenParser*/, int > SkipForwardToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Action<object /*Microsoft.CodeAnalysis.CSharp.SyntaxTokenParser*/, int >>(WrappedType, "SkipForwardTo");
    }
}
