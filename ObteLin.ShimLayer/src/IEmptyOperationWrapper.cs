/*
 * Exposes any IOperation whose runtime type passes the IEmptyOperation check as a typed value,
 * without compiling against that interface. The interface is looked up by name through
 * TypeRegister.LatestType when the struct's statics initialize. That Type drives both the instance
 * test and every reflective accessor built by AccessorFactory. Callers get a wrapper only through
 * From or FromOrDefault, which run IsInstance first. The core IOperation properties then read
 * straight from the interface, while the rest call the cached delegates.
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
    /// A default value holds a null operation, which is also what From returns for null input.
    /// </summary>
    public readonly struct IEmptyOperationWrapper : IOperationWrapper, IEquatable<IEmptyOperationWrapper>
    {
        private readonly IOperation wrappedInstance;

        private IEmptyOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public IOperation WrappedInstance => this.wrappedInstance;

        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// A null operation hashes to 0, so default wrappers agree with operator ==, where
        /// object.Equals(null, null) is true.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Compares equal to another wrapper of any kind, or to a bare object, when both hold the
        /// same underlying operation. The bare operation's own Equals does not return the match,
        /// so only a lookup that asks the wrapper finds it.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper other && object.Equals(this.wrappedInstance, other.WrappedInstance) ||
            object.Equals(this.wrappedInstance, obj);

        public bool Equals(IEmptyOperationWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IEmptyOperationWrapper left, IEmptyOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IEmptyOperationWrapper left, IEmptyOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Read through the IOperation interface directly, since every operation declares it; on a
        /// default wrapper this throws NullReferenceException.
        /// </summary>
        public Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;

        public OperationKind Kind => this.wrappedInstance.Kind;

        public SyntaxNode Syntax => this.wrappedInstance.Syntax;

        public ITypeSymbol Type => this.wrappedInstance.Type;

        /// <summary>
        /// The false argument makes any use of this property a compiler warning rather than an
        /// error.
        /// </summary>
        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children => ChildrenAccessor(this.wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(this.wrappedInstance);

        public string Language => LanguageAccessor(this.wrappedInstance);

        public IOperation Parent => ParentAccessor(this.wrappedInstance);

        public SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(this.wrappedInstance, visitor);

        /// <summary>
        /// Yields null rather than throwing when the check fails; on success From runs IsInstance
        /// again before constructing.
        /// </summary>
        public static IEmptyOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? From(instance) : (IEmptyOperationWrapper?)null;

        public static IEmptyOperationWrapper From(IOperation instance)
        {
            if (instance is null)
            {
                // Null input gives an empty wrapper, not an exception, so callers must test
                // WrappedInstance to detect it.
                return default(IEmptyOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new IEmptyOperationWrapper(instance);
            }
            else
            {
                throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IEmptyOperation'");
            }
        }

        /// <summary>
        /// Hands this struct's own Type-to-bool cache to the CanWrap extension together with the
        /// operation.
        /// </summary>
        public static bool IsInstance(IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Must stay above the accessor fields: static initializers run in textual order, and each
        /// accessor reads WrappedType as it is built.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IEmptyOperation", null);

        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Built once when the statics initialize, then called with the raw operation on every
        /// property read.
        /// </summary>
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");

        private static readonly Func<IOperation, bool> IsImplicitAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly Func<IOperation, string> LanguageAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");

        private static readonly Func<IOperation, IOperation> ParentAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");

        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// The delegate takes the raw operation and the visitor wrapper; an empty Type array goes
        /// to CreateMethod along with the name Accept.
        /// </summary>
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor =
            AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
    }
}
