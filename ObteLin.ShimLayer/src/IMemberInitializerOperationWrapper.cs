/*
 * Wraps a Roslyn IOperation for a member initializer, exposing the initialized member and its
 * nested object-or-collection initializer. From and FromOrDefault both run IsInstance, which
 * checks against WrappedType through this struct's own cache, before any wrapper is made. Once
 * wrapped, four members read IOperation directly and the rest invoke static delegates built once
 * from WrappedType. The nested Initializer comes back already as an
 * IObjectOrCollectionInitializerOperationWrapper, so a caller can walk from a member initializer
 * into its initializer without unwrapping. Equality and hashing depend only on the wrapped
 * reference.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Value type with one reference field, so copies share the same wrapped operation and compare
    /// equal.
    /// </summary>
    public struct IMemberInitializerOperationWrapper : IOperationWrapper, IEquatable<IMemberInitializerOperationWrapper>
    {
        /// <summary>
        /// Null when the wrapper is default, in which case reading ConstantValue, Kind, Syntax or
        /// Type throws NullReferenceException.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        /// <summary>
        /// Private constructor: outside code cannot wrap an operation without going through From's
        /// IsInstance check.
        /// </summary>
        private IMemberInitializerOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;

        object IWrapper.WrappedInstance => this.WrappedInstance;

        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Returns true for a raw operation equal to the wrapped one or for any IWrapper holding
        /// it. For a default wrapper, comparing with a null object also yields true, since
        /// object.Equals(null, null) is true.
        /// </summary>
        public override bool Equals(object obj) => (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance)) || object.Equals(this.wrappedInstance, obj);

        public bool Equals(IMemberInitializerOperationWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Matches Equals(other), so == and != never disagree with IEquatable.
        /// </summary>
        public static bool operator ==(IMemberInitializerOperationWrapper left, IMemberInitializerOperationWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IMemberInitializerOperationWrapper left, IMemberInitializerOperationWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Direct IOperation members; no delegate is involved, so they work even if an accessor
        /// below cannot be built.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind => this.wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax => this.wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type => this.wrappedInstance.Type;

        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(this.wrappedInstance);

        /// <summary>
        /// Returned as a plain IOperation, unlike Initializer just below, which comes back as a
        /// wrapper struct.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation InitializedMember => InitializedMemberAccessor(this.wrappedInstance);

        /// <summary>
        /// The delegate is typed to return the wrapper struct itself, so any conversion happens
        /// inside the accessor built by AccessorFactory, not through
        /// IObjectOrCollectionInitializerOperationWrapper.From.
        /// </summary>
        public IObjectOrCollectionInitializerOperationWrapper Initializer => InitializerAccessor(this.wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(this.wrappedInstance);

        public string Language => LanguageAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(this.wrappedInstance, visitor);

        /// <summary>
        /// A rejected operation gives null instead of an exception; an accepted one is wrapped by
        /// From.
        /// </summary>
        public static IMemberInitializerOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) => IsInstance(instance) ? From(instance) : (IMemberInitializerOperationWrapper?)null;

        public static IMemberInitializerOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            // A null operation yields default, a wrapper whose WrappedInstance is null, rather
            // than throwing.
            if (instance == null)
            {
                return default;
            }
            else if (IsInstance(instance))
            {
                return new IMemberInitializerOperationWrapper(instance);
            }
            else
            {
                // Thrown only for a non-null operation of another kind; the message includes that
                // operation's runtime type name.
                throw new System.InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.IMemberInitializerOperation'");
            }
        }

        /// <summary>
        /// Passes this struct's private cache to CanWrap, keeping its entries separate from every
        /// other wrapper's.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Declared before the accessors because static initializers run in order and each accessor
        /// reads WrappedType as it is built; placing it later would give them null.
        /// </summary>
        private static readonly System.Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IMemberInitializerOperation", null);

        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> InitializedMemberAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "InitializedMember");

        /// <summary>
        /// The only accessor here whose delegate returns a shim struct rather than a Roslyn type.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IObjectOrCollectionInitializerOperationWrapper> InitializerAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IObjectOrCollectionInitializerOperationWrapper>>(WrappedType, "Initializer");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// Built by CreateMethod with System.Type.EmptyTypes; Accept forwards the wrapped operation
        /// and the visitor to it.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", System.Type.EmptyTypes);
    }
}
