/*
 * Wraps a Roslyn IOperation as an interpolated string text operation, with the interface type
 * found at run time from its full name. Static fields resolve the type and create one delegate for
 * each member, including Text. Each wrapper value carries only the wrapped operation and forwards
 * reads to those delegates. From and FromOrDefault build wrappers after an IsInstance check. The
 * conversion operators move between this wrapper and the interpolated string content wrapper by
 * re-wrapping the same operation, so each direction runs the target type's own check.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public struct IInterpolatedStringTextOperationWrapper : IOperationWrapper, IEquatable<IInterpolatedStringTextOperationWrapper>
    {
        private readonly IOperation wrappedInstance;

        /// <summary>
        /// Must stay the first static field: later initializers pass it to AccessorFactory and
        /// CanWrap, and static initializers run in the order written.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IInterpolatedStringTextOperation", null);
        /// <summary>
        /// Shared by all values of this wrapper and handed to CanWrap for each IsInstance call; it
        /// is separate from the cache held by the content wrapper.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Delegate for the Text member, typed to return IOperation; it is bound by name on
        /// WrappedType like the other accessors.
        /// </summary>
        private static readonly Func<IOperation, IOperation> TextAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Text");

        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        private IInterpolatedStringTextOperationWrapper(IOperation wrappedInstance) => this.wrappedInstance = wrappedInstance;

        public IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Hashes only the wrapped operation, 0 for a default wrapper, consistent with Equals
        /// comparing wrapped instances.
        /// </summary>
        public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// Also matches a wrapper of a different type, such as the content wrapper, when both hold
        /// the same operation, and matches the bare operation itself.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)) || Equals(wrappedInstance, obj);

        public bool Equals(IInterpolatedStringTextOperationWrapper other) => Equals(wrappedInstance, other.wrappedInstance);
        public static bool operator ==(IInterpolatedStringTextOperationWrapper left, IInterpolatedStringTextOperationWrapper right) => Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(IInterpolatedStringTextOperationWrapper left, IInterpolatedStringTextOperationWrapper right) => !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Direct IOperation reads; these need a non-default wrapper, since wrappedInstance is null
        /// otherwise and the call throws NullReferenceException.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;
        public OperationKind Kind => wrappedInstance.Kind;
        public SyntaxNode Syntax => wrappedInstance.Syntax;
        public ITypeSymbol Type => wrappedInstance.Type;

        // IInterpolatedStringTextOperation
        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);
        /// <summary>
        /// Delegate-backed reads; the delegate is passed wrappedInstance unchanged, including null
        /// on a default wrapper.
        /// </summary>
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
        public string Language => LanguageAccessor(wrappedInstance);
        public IOperation Parent => ParentAccessor(wrappedInstance);
        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);
        public IOperation Text => TextAccessor(wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Runs IsInstance first, so From is only reached for an accepted operation and this path
        /// does not throw InvalidCastException.
        /// </summary>
        public static IInterpolatedStringTextOperationWrapper? FromOrDefault(IOperation instance) => IsInstance(instance) ? From(instance) : (IInterpolatedStringTextOperationWrapper?)null;

        public static IInterpolatedStringTextOperationWrapper From(IOperation instance)
        {
            if (instance == null)
            {
                // Null maps to a default wrapper instead of failing the type test.
                return default(IInterpolatedStringTextOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new IInterpolatedStringTextOperationWrapper(instance);
            }

            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{"Microsoft.CodeAnalysis.Operations.IInterpolatedStringTextOperation"}'");
        }

        public static bool IsInstance(IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Upcast goes through the content wrapper's From, which runs that type's IsInstance on the
        /// same operation; a default text wrapper becomes a default content wrapper because
        /// From(null) returns default.
        /// </summary>
        public static implicit operator IInterpolatedStringContentOperationWrapper(IInterpolatedStringTextOperationWrapper up) => IInterpolatedStringContentOperationWrapper.From(up.WrappedInstance);
        /// <summary>
        /// Downcast throws InvalidCastException when the content operation is not a text operation,
        /// for example one that IsInstance accepts only for the interpolation wrapper.
        /// </summary>
        public static explicit operator IInterpolatedStringTextOperationWrapper(IInterpolatedStringContentOperationWrapper down) => From(down.WrappedInstance);
    }
}
