/*
 * Wraps one Microsoft.CodeAnalysis IOperation that passes the type check for the name
 * Microsoft.CodeAnalysis.Operations.IDynamicInvocationOperation, and exposes its members,
 * including Arguments and Operation. Static setup finds the type by name once, then builds a
 * delegate for each member name from it. Those delegates and a type-check cache are shared by
 * every wrapper of this struct. A populated wrapper comes only from From or FromOrDefault, each of
 * which calls IsInstance first. The four members Kind, Syntax, Type and ConstantValue read the
 * IOperation interface directly instead of going through a delegate.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using ObteLin.ShimLayer.Common;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct IDynamicInvocationOperationWrapper
        : IOperationWrapper, IEquatable<IDynamicInvocationOperationWrapper>
    {
        #region Fields

        /// <summary>
        /// Static initializers execute in textual order, and every accessor field below passes this
        /// value to AccessorFactory, so it has to stay first.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IDynamicInvocationOperation", null);
        /// <summary>
        /// Maps runtime Type to a bool; static, so it is shared by all wrappers of this struct and
        /// passed into CanWrap on each IsInstance call.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

#pragma warning disable format // The format is wrong, because of multiple long lines with void types.

        /// <summary>
        /// Returns ImmutableArray of IOperation, the same type the public Arguments property
        /// exposes.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<Microsoft.CodeAnalysis.IOperation>> ArgumentsAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Arguments");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        /// <summary>
        /// Delegate for the member named Operation, returned as IOperation.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> OperationAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Operation");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// Created once from WrappedType, like the property accessors; Accept calls through it.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
#pragma warning restore format

        /// <summary>
        /// Only instance field; null in a default wrapper, which is what From returns for a null
        /// operation.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Kept private so populated wrappers are only built by From once IsInstance has accepted
        /// the operation.
        /// </summary>
        private IDynamicInvocationOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        #endregion Constructors

        #region Properties

        public Microsoft.CodeAnalysis.IOperation WrappedInstance =>
            wrappedInstance;

        /// <summary>
        /// Explicit IWrapper member typed object; another wrapper's Equals(object) reads it to
        /// compare operations.
        /// </summary>
        object IWrapper.WrappedInstance =>
            wrappedInstance;

        #endregion Properties

        #region Methods

        /// <summary>
        /// Default wrapper gives 0; otherwise the wrapped operation's hash, so wrappers that are
        /// equal hash the same.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Equal to the raw operation it wraps and to any IWrapper around that same operation; e.g.
        /// a wrapper around X matches X through the second branch and another wrapper around X
        /// through the first. Two nulls are equal.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) || Equals(wrappedInstance, obj);

        public bool Equals(IDynamicInvocationOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Compares the wrapped fields with static object.Equals, which treats two nulls as equal.
        /// </summary>
        public static bool operator ==(IDynamicInvocationOperationWrapper left, IDynamicInvocationOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IDynamicInvocationOperationWrapper left, IDynamicInvocationOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Reads straight from wrappedInstance, so on a default wrapper this throws
        /// NullReferenceException.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue =>
            wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind =>
            wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax =>
            wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type =>
            wrappedInstance.Type;

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation> Arguments =>
            ArgumentsAccessor(wrappedInstance);

        /// <summary>
        /// Only produces a compile-time warning for callers; the getter still uses the Children
        /// delegate.
        /// </summary>
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children =>
            ChildrenAccessor(wrappedInstance);

        public bool IsImplicit =>
            IsImplicitAccessor(wrappedInstance);

        public string Language =>
            LanguageAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Operation =>
            OperationAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Parent =>
            ParentAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel =>
            SemanticModelAccessor(wrappedInstance);

        /// <summary>
        /// Passes the visitor unchanged to the wrapped operation's Accept through the prebuilt
        /// delegate.
        /// </summary>
        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Gives null if IsInstance rejects the operation; otherwise From wraps it, rechecking the
        /// type along the way.
        /// </summary>
        public static IDynamicInvocationOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance)
                ? From(instance)
                : (IDynamicInvocationOperationWrapper?)null;

        /// <summary>
        /// A null operation returns the default wrapper, an accepted one returns a populated
        /// wrapper, and any other throws InvalidCastException naming its runtime type.
        /// </summary>
        public static IDynamicInvocationOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance == null ? default : IsInstance(instance) ? new IDynamicInvocationOperationWrapper(instance)
                                    : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IDynamicInvocationOperation'");

        /// <summary>
        /// Defers to the CanWrap extension, handing it the operation and this struct's cache.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        #endregion Methods
    }
}
