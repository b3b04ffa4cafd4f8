/*
 * Lets code treat an IOperation as a return operation when its runtime type passes the
 * IReturnOperation check. Members such as ReturnedValue are read through reflection-built
 * delegates instead of a compile-time interface reference. TypeRegister.LatestType resolves the
 * interface by name as the statics initialize, and that Type feeds IsInstance and every
 * AccessorFactory call. Construction goes through From, which accepts null, checks the type and
 * throws on a mismatch, or through FromOrDefault, which returns null on a mismatch.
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
    public readonly struct IReturnOperationWrapper : IOperationWrapper, IEquatable<IReturnOperationWrapper>
    {
        private readonly IOperation wrappedInstance;

        private IReturnOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public IOperation WrappedInstance => this.wrappedInstance;

        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Returns 0 for a null operation, so all default wrappers share a hash and compare equal.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// True for any IWrapper, of whatever kind, holding the same operation, and for the bare
        /// operation passed directly.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper other && object.Equals(this.wrappedInstance, other.WrappedInstance) ||
            object.Equals(this.wrappedInstance, obj);

        public bool Equals(IReturnOperationWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IReturnOperationWrapper left, IReturnOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IReturnOperationWrapper left, IReturnOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Read from the IOperation interface without a delegate; on a default wrapper this
        /// dereferences null and throws.
        /// </summary>
        public Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;

        public OperationKind Kind => this.wrappedInstance.Kind;

        public SyntaxNode Syntax => this.wrappedInstance.Syntax;

        public ITypeSymbol Type => this.wrappedInstance.Type;

        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children => ChildrenAccessor(this.wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(this.wrappedInstance);

        public string Language => LanguageAccessor(this.wrappedInstance);

        public IOperation Parent => ParentAccessor(this.wrappedInstance);

        /// <summary>
        /// Fetched through its own delegate and handed back as a raw IOperation.
        /// </summary>
        public IOperation ReturnedValue => ReturnedValueAccessor(this.wrappedInstance);

        public SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(this.wrappedInstance, visitor);

        /// <summary>
        /// A failed check produces null here, where From would throw InvalidCastException.
        /// </summary>
        public static IReturnOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? From(instance) : (IReturnOperationWrapper?)null;

        public static IReturnOperationWrapper From(IOperation instance)
        {
            if (instance is null)
            {
                // Null maps to a default wrapper, so a successful From does not imply a non-null
                // WrappedInstance.
                return default(IReturnOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new IReturnOperationWrapper(instance);
            }
            else
            {
                throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IReturnOperation'");
            }
        }

        /// <summary>
        /// Forwards to the CanWrap extension with this struct's Type-to-bool cache and the
        /// operation.
        /// </summary>
        public static bool IsInstance(IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Must come before the accessor fields, because static initializers run in declaration
        /// order and each accessor is built from this Type.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IReturnOperation", null);

        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");

        private static readonly Func<IOperation, bool> IsImplicitAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly Func<IOperation, string> LanguageAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");

        private static readonly Func<IOperation, IOperation> ParentAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");

        /// <summary>
        /// Built once during static initialization and invoked with the raw operation on every
        /// ReturnedValue read.
        /// </summary>
        private static readonly Func<IOperation, IOperation> ReturnedValueAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "ReturnedValue");

        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// Called with the raw operation and the visitor wrapper; an empty Type array goes to
        /// CreateMethod together with the method name.
        /// </summary>
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor =
            AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
    }
}
