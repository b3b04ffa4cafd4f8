/*
 * Wraps an operation whose interface type is looked up by its full name through TypeRegister, so
 * callers can reach its members through a fixed struct. The static fields build delegates from
 * that type once, and most properties run their delegate on WrappedInstance. Kind, Syntax, Type
 * and ConstantValue read straight through IOperation instead. Wrappers come from From or
 * FromOrDefault, which both check IsInstance first. Equality, hashing and the operators all defer
 * to the wrapped operation.
 */
#pragma warning disable
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct ICollectionExpressionElementsPlaceholderOperationWrapper : IOperationWrapper, IEquatable<ICollectionExpressionElementsPlaceholderOperationWrapper>
    {
        /// <summary>
        /// Microsoft.CodeAnalysis.Operations.ICollectionExpressionElementsPlaceholderOperation from Microsoft.CodeAnalysis.(CSharp/VisualBasic).dll.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ICollectionExpressionElementsPlaceholderOperation");
        /// <summary>
        /// Each wrapper struct has its own cache, which CanWrap receives on every IsInstance call.
        /// Because the field is static and concurrent, all threads and instances share it.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
        /// <summary>
        /// Static initializers run in declaration order, so WrappedType must stay above these
        /// accessor fields. If it were moved below them, they would be built while it is still
        /// null.
        /// </summary>
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, nameof(Children));
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, nameof(IsImplicit));
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, nameof(Language));
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, nameof(Parent));
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, nameof(SemanticModel));

        /// <summary>
        /// void ICollectionExpressionElementsPlaceholderOperation.Accept(OperationVisitor visitor);
        /// </summary>
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory
            .CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());

        /// <summary>
        /// Gets the constant value of this operation.
        /// </summary>
        public Optional<object> ConstantValue => WrappedInstance.ConstantValue;
        /// <summary>
        /// No delegate is involved here, so these members work whatever the accessors resolved to.
        /// They throw NullReferenceException on a default wrapper.
        /// </summary>
        public OperationKind Kind => WrappedInstance.Kind;
        public SyntaxNode Syntax => WrappedInstance.Syntax;
        public ITypeSymbol Type => WrappedInstance.Type;

        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children => ChildrenAccessor(WrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(WrappedInstance);
        public string Language => LanguageAccessor(WrappedInstance);
        public IOperation Parent => ParentAccessor(WrappedInstance);
        public SemanticModel SemanticModel => SemanticModelAccessor(WrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(WrappedInstance, visitor);
        /// <summary>
        /// A default wrapper hashes to 0. This agrees with Equals, because object.Equals(null,
        /// null) is true and two default wrappers therefore compare equal.
        /// </summary>
        public override int GetHashCode() => WrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// The IWrapper branch matches any wrapper that holds the same operation. Failing that, obj
        /// is compared as a bare operation, so wrapper.Equals(op) is true for its own wrapped op.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && Equals(WrappedInstance, wrapper.WrappedInstance)
            || Equals(WrappedInstance, obj);
        /// <summary>
        /// The two-argument Equals is the static object.Equals, which handles null on either side
        /// before calling the instance Equals.
        /// </summary>
        public bool Equals(ICollectionExpressionElementsPlaceholderOperationWrapper other) =>
            Equals(WrappedInstance, other.WrappedInstance);
        public static bool operator ==(ICollectionExpressionElementsPlaceholderOperationWrapper left, ICollectionExpressionElementsPlaceholderOperationWrapper right) =>
            Equals(left.WrappedInstance, right.WrappedInstance);
        public static bool operator !=(ICollectionExpressionElementsPlaceholderOperationWrapper left, ICollectionExpressionElementsPlaceholderOperationWrapper right) =>
            !Equals(left.WrappedInstance, right.WrappedInstance);

        public IOperation WrappedInstance { get; }
        object IWrapper.WrappedInstance => WrappedInstance;
        /// <summary>
        /// Return wrapper instance, or null, if the target is not of the wrapped type. Intended for simplified condition statements.
        /// </summary>
        public static ICollectionExpressionElementsPlaceholderOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? From(instance) : null;

        /// <summary>
        /// Checks the type of instance and returns wrapper around it. Supports null values.
        /// </summary>
        public static ICollectionExpressionElementsPlaceholderOperationWrapper From(IOperation instance) =>
            instance == null
                ? default
                : IsInstance(instance)
                    ? new ICollectionExpressionElementsPlaceholderOperationWrapper(instance)
                    : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.ICollectionExpressionElementsPlaceholderOperation'");

        /// <summary>
        /// Only From calls this, after the null check and IsInstance have passed, so a constructed
        /// wrapper holds a non-null operation.
        /// </summary>
        private ICollectionExpressionElementsPlaceholderOperationWrapper(IOperation wrappedInstance) =>
            WrappedInstance = wrappedInstance;

        /// <summary>
        /// FromOrDefault and From both call this. For a non-null operation that fails the check,
        /// From throws InvalidCastException naming the runtime type, while FromOrDefault returns
        /// null.
        /// </summary>
        public static bool IsInstance(IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}
