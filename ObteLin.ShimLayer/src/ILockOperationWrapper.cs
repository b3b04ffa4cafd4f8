/*
 * Gives typed access to an IOperation that passes the ILockOperation check, including its
 * LockedValue and Body, without referencing that interface at compile time. The target Type comes
 * from TypeRegister.LatestType during static initialization. IsInstance and each delegate
 * AccessorFactory builds share that Type. From or FromOrDefault must be used to create a wrapper,
 * since the constructor is private. Core IOperation members read the operation directly, and
 * lock-specific members go through the delegates.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Operations;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Equality, hashing and both operators compare only the held operation, so two wrappers of one
    /// operation are interchangeable as dictionary keys.
    /// </summary>
    public readonly struct ILockOperationWrapper : IOperationWrapper, IEquatable<ILockOperationWrapper>
    {
        private readonly IOperation wrappedInstance;

        private ILockOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public IOperation WrappedInstance => this.wrappedInstance;

        object IWrapper.WrappedInstance => this.wrappedInstance;

        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Matches any IWrapper holding the same operation, or the bare operation itself;
        /// comparison in the other direction relies on the operation's own Equals.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper other && object.Equals(this.wrappedInstance, other.WrappedInstance) ||
            object.Equals(this.wrappedInstance, obj);

        public bool Equals(ILockOperationWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(ILockOperationWrapper left, ILockOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ILockOperationWrapper left, ILockOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        public Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;

        public OperationKind Kind => this.wrappedInstance.Kind;

        public SyntaxNode Syntax => this.wrappedInstance.Syntax;

        public ITypeSymbol Type => this.wrappedInstance.Type;

        /// <summary>
        /// Returned as a raw IOperation, so wrapping the body in a more specific wrapper is left to
        /// the caller.
        /// </summary>
        public IOperation Body => BodyAccessor(this.wrappedInstance);

        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children => ChildrenAccessor(this.wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(this.wrappedInstance);

        public string Language => LanguageAccessor(this.wrappedInstance);

        /// <summary>
        /// Like Body, returned as a raw IOperation read through its own reflective delegate.
        /// </summary>
        public IOperation LockedValue => LockedValueAccessor(this.wrappedInstance);

        public IOperation Parent => ParentAccessor(this.wrappedInstance);

        public SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(this.wrappedInstance, visitor);

        /// <summary>
        /// Returns null when IsInstance rejects the operation; otherwise From checks again and
        /// builds the wrapper.
        /// </summary>
        public static ILockOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? From(instance) : (ILockOperationWrapper?)null;

        public static ILockOperationWrapper From(IOperation instance)
        {
            if (instance is null)
            {
                // A null operation becomes a default wrapper, and its members that touch the
                // operation directly, such as Kind, throw NullReferenceException.
                return default(ILockOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new ILockOperationWrapper(instance);
            }
            else
            {
                // Reached only for a non-null operation that fails IsInstance; the message carries
                // its runtime type name.
                throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.ILockOperation'");
            }
        }

        public static bool IsInstance(IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Has to precede every accessor: static field initializers run top to bottom, and each
        /// CreateProperty call reads this value.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ILockOperation", null);

        /// <summary>
        /// Per-struct cache handed to CanWrap; the concurrent dictionary type permits access from
        /// several threads.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Created once at type initialization; each Body read invokes it with the raw operation.
        /// </summary>
        private static readonly Func<IOperation, IOperation> BodyAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Body");

        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");

        private static readonly Func<IOperation, bool> IsImplicitAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly Func<IOperation, string> LanguageAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");

        private static readonly Func<IOperation, IOperation> LockedValueAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "LockedValue");

        private static readonly Func<IOperation, IOperation> ParentAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");

        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");

        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor =
            AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
    }
}
