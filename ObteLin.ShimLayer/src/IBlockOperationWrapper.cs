/*
 * Lets code read an IOperation as the IBlockOperation interface, which is looked up by name,
 * through a readonly struct that holds only that operation. The interface type and one delegate
 * per member are resolved once in static fields. Each accessor-backed property passes the stored
 * operation to its delegate, while ConstantValue, Kind, Syntax and Type are read straight off
 * IOperation. Callers get a wrapper through From or FromOrDefault, both of which check IsInstance
 * first. Equality depends only on the wrapped operation.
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
    public readonly struct IBlockOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IBlockOperationWrapper>
    {
        /// <summary>
        /// Static initializers run in textual order, so this field must stay above the accessor
        /// fields; they read it while they are being built and would otherwise see null.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IBlockOperation", null);
        /// <summary>
        /// A thread-safe Type-to-bool map shared by every wrapper of this kind; it is passed to
        /// CanWrap together with WrappedType on each IsInstance call.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Each accessor is built once from WrappedType and a member name and takes the raw
        /// IOperation, so the struct needs no per-instance cache.
        /// </summary>
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, ImmutableArray<ILocalSymbol>> LocalsAccessor = AccessorFactory.CreateProperty<Func<IOperation, ImmutableArray<ILocalSymbol>>>(WrappedType, "Locals");
        private static readonly Func<IOperation, ImmutableArray<IOperation>> OperationsAccessor = AccessorFactory.CreateProperty<Func<IOperation, ImmutableArray<IOperation>>>(WrappedType, "Operations");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());

        /// <summary>
        /// The only instance state. It is null in a default wrapper, including the one From returns
        /// for null input.
        /// </summary>
        private readonly IOperation wrappedInstance;

        private IBlockOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// These four members call the IOperation interface directly rather than a delegate, so on
        /// a default wrapper they throw NullReferenceException.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;

        public OperationKind Kind => wrappedInstance.Kind;

        public SyntaxNode Syntax => wrappedInstance.Syntax;

        public ITypeSymbol Type => wrappedInstance.Type;

        /// <summary>
        /// The false argument makes any use of this property a compiler warning rather than an
        /// error.
        /// </summary>
        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);

        public string Language => LanguageAccessor(wrappedInstance);

        public ImmutableArray<ILocalSymbol> Locals => LocalsAccessor(wrappedInstance);

        public ImmutableArray<IOperation> Operations => OperationsAccessor(wrappedInstance);

        public IOperation Parent => ParentAccessor(wrappedInstance);

        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

        public static bool operator ==(IBlockOperationWrapper left, IBlockOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IBlockOperationWrapper left, IBlockOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Returns a null Nullable instead of throwing when IsInstance rejects the input; only an
        /// accepted operation reaches From.
        /// </summary>
        public static IBlockOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? From(instance) : (IBlockOperationWrapper?)null;

        /// <summary>
        /// Null input returns default without a type check. A non-null operation that fails
        /// IsInstance throws, and the message names its runtime type.
        /// </summary>
        public static IBlockOperationWrapper From(IOperation instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new IBlockOperationWrapper(instance);
            }
            throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.IBlockOperation'");
        }

        public static bool IsInstance(IOperation instance) =>
            TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Agrees with the equality members: two wrappers of the same operation get the same hash,
        /// and a default wrapper hashes to 0.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// True for any IWrapper holding an equal instance, even a wrapper of another kind, and
        /// also for the bare operation itself.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);

        public bool Equals(IBlockOperationWrapper other) =>
            object.Equals(wrappedInstance, other.wrappedInstance);
    }
}
