/*
 * Wraps a Roslyn IOperation for an object or collection initializer, exposing its list of
 * initializer operations. It is the type that IMemberInitializerOperationWrapper.Initializer
 * returns, so nested initializers arrive as this struct. Construction goes only through From or
 * FromOrDefault, both gated by IsInstance, which checks against WrappedType with a cache private
 * to this struct. Four members read IOperation directly and the rest call static delegates built
 * once in the static initializer. Equality, hashing and the operators all compare just the wrapped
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
    /// A default value of this struct, for example one a caller gets back from From(null), holds no
    /// operation and compares equal to any other default wrapper.
    /// </summary>
    public struct IObjectOrCollectionInitializerOperationWrapper : IOperationWrapper, IEquatable<IObjectOrCollectionInitializerOperationWrapper>
    {
        /// <summary>
        /// Null in a default wrapper; GetHashCode then returns 0 and the direct IOperation members
        /// throw NullReferenceException.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        /// <summary>
        /// Private, so every non-default instance has passed IsInstance inside From.
        /// </summary>
        private IObjectOrCollectionInitializerOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;

        object IWrapper.WrappedInstance => this.WrappedInstance;

        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Two paths to true: obj is an IWrapper around an equal operation, or obj is itself that
        /// operation. So wrapper.Equals(op) holds whenever wrapper wraps op.
        /// </summary>
        public override bool Equals(object obj) => (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance)) || object.Equals(this.wrappedInstance, obj);

        public bool Equals(IObjectOrCollectionInitializerOperationWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Compares wrapped references with object.Equals, matching Equals(other) for every pair.
        /// </summary>
        public static bool operator ==(IObjectOrCollectionInitializerOperationWrapper left, IObjectOrCollectionInitializerOperationWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IObjectOrCollectionInitializerOperationWrapper left, IObjectOrCollectionInitializerOperationWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Read straight from IOperation with no delegate, so these never touch WrappedType.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind => this.wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax => this.wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type => this.wrappedInstance.Type;

        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(this.wrappedInstance);

        /// <summary>
        /// The elements are raw IOperation values; each one needs its own wrapper's From or
        /// FromOrDefault to be used as a specific kind.
        /// </summary>
        public ImmutableArray<Microsoft.CodeAnalysis.IOperation> Initializers => InitializersAccessor(this.wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(this.wrappedInstance);

        public string Language => LanguageAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(this.wrappedInstance, visitor);

        /// <summary>
        /// Yields null for a rejected operation, avoiding the InvalidCastException that From raises
        /// for the same input.
        /// </summary>
        public static IObjectOrCollectionInitializerOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) => IsInstance(instance) ? From(instance) : (IObjectOrCollectionInitializerOperationWrapper?)null;

        public static IObjectOrCollectionInitializerOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            // Null input short-circuits to default before IsInstance runs.
            if (instance == null)
            {
                return default;
            }
            else if (IsInstance(instance))
            {
                return new IObjectOrCollectionInitializerOperationWrapper(instance);
            }
            else
            {
                // Names the runtime type of the rejected operation in the message.
                throw new System.InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.IObjectOrCollectionInitializerOperation'");
            }
        }

        /// <summary>
        /// Uses this struct's own CanWrapCache, so its IsInstance answers stay separate from every
        /// other wrapper's.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Kept above the accessors, since static initializers run in order and each accessor is
        /// built from WrappedType.
        /// </summary>
        private static readonly System.Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IObjectOrCollectionInitializerOperation", null);

        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        /// <summary>
        /// Built once when the type initializes; Initializers invokes it with the wrapped operation
        /// on every read.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<Microsoft.CodeAnalysis.IOperation>> InitializersAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Initializers");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// Made by CreateMethod with System.Type.EmptyTypes instead of CreateProperty; Accept
        /// passes the wrapped operation and the visitor.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", System.Type.EmptyTypes);
    }
}
