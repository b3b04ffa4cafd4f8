/*
 * Presents an IOperation as the IInvalidOperation interface, resolved by name, through a struct
 * that holds just that operation reference. Members that IOperation itself declares are read
 * directly. Children, IsImplicit, Language, Parent, SemanticModel and Accept go through delegates
 * that are built once per process from the resolved type. Construction is private, so every
 * wrapper comes from From or FromOrDefault after an IsInstance check, and comparisons look only at
 * the wrapped operation.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Operations;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct IInvalidOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IInvalidOperationWrapper>
    {
        /// <summary>
        /// Must be declared before the delegate fields, because static initializers run top to
        /// bottom and each of those fields reads WrappedType.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IInvalidOperation", null);
        /// <summary>
        /// Shared by all instances and handed to CanWrap, so the answer can be kept per runtime
        /// Type instead of being worked out on every call.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());

        /// <summary>
        /// The single field. Equality, hashing and every property depend on it alone, and it is
        /// null in a default wrapper.
        /// </summary>
        private readonly IOperation wrappedInstance;

        private IInvalidOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Read through the IOperation interface, so this and the next three properties throw
        /// NullReferenceException when the wrapper is default.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;

        public OperationKind Kind => wrappedInstance.Kind;

        public SyntaxNode Syntax => wrappedInstance.Syntax;

        public ITypeSymbol Type => wrappedInstance.Type;

        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);

        public string Language => LanguageAccessor(wrappedInstance);

        public IOperation Parent => ParentAccessor(wrappedInstance);

        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

        public static bool operator ==(IInvalidOperationWrapper left, IInvalidOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IInvalidOperationWrapper left, IInvalidOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Yields a null Nullable for operations IsInstance rejects, so callers can test the result
        /// instead of catching InvalidCastException.
        /// </summary>
        public static IInvalidOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? From(instance) : (IInvalidOperationWrapper?)null;

        /// <summary>
        /// Three outcomes: null gives default, a matching operation gives a new wrapper, and
        /// anything else throws InvalidCastException with its type name.
        /// </summary>
        public static IInvalidOperationWrapper From(IOperation instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new IInvalidOperationWrapper(instance);
            }
            throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.IInvalidOperation'");
        }

        public static bool IsInstance(IOperation instance) =>
            TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        /// <summary>
        /// Forwards the visitor, together with the stored operation, to the delegate built for the
        /// member named Accept.
        /// </summary>
        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// A wrapper matches another IWrapper over an equal operation or the raw operation itself.
        /// For example, two wrappers made by From on the same instance are equal and have equal
        /// hashes.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);

        public bool Equals(IInvalidOperationWrapper other) =>
            object.Equals(wrappedInstance, other.wrappedInstance);
    }
}
