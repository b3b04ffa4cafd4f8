/*
 * Wraps a Roslyn operation as an omitted argument, with the target interface resolved at runtime
 * from its full name. Wrappers are created only through From and FromOrDefault, which accept an
 * operation after IsInstance approves it against the resolved type using a shared per-struct
 * cache. The four IOperation members are read straight from the wrapped operation, and the
 * remaining members go through delegates built once when the struct's statics initialize. This
 * wrapper adds no members of its own beyond those shared with other operations.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Wrapper for Microsoft.CodeAnalysis.Operations.IOmittedArgumentOperation
    /// </summary>
    public readonly struct IOmittedArgumentOperationWrapper : IOperationWrapper, IEquatable<IOmittedArgumentOperationWrapper>
    {
        private const string FullTypeName = "Microsoft.CodeAnalysis.Operations.IOmittedArgumentOperation";

        /// <summary>
        /// Holds the wrapped operation; null in a default wrapper, where the directly forwarded
        /// properties throw NullReferenceException.
        /// </summary>
        private readonly IOperation wrappedInstance;

        private IOmittedArgumentOperationWrapper(IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        public IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Depends only on the wrapped instance, matching Equals, and gives 0 for a default
        /// wrapper.
        /// </summary>
        public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// With &amp;&amp; binding tighter than ||, this is true for a wrapper around an equal
        /// instance or for the raw instance itself; wrapping operation X makes it equal to X and to
        /// any other wrapper around X.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper &&  Object.Equals(wrappedInstance, wrapper.WrappedInstance)
            || Object.Equals(wrappedInstance, obj);

        public bool Equals(IOmittedArgumentOperationWrapper other) =>
            Object.Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IOmittedArgumentOperationWrapper left, IOmittedArgumentOperationWrapper right) =>
            Object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IOmittedArgumentOperationWrapper left, IOmittedArgumentOperationWrapper right) =>
            !Object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Declared on IOperation, so forwarded directly without an accessor delegate.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;

        public OperationKind Kind => wrappedInstance.Kind;

        public SyntaxNode Syntax => wrappedInstance.Syntax;

        public ITypeSymbol Type => wrappedInstance.Type;

        /// <summary>
        /// Any use produces an Obsolete compiler warning that points callers to ChildOperations;
        /// the value comes from ChildrenAccessor.
        /// </summary>
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);

        public string Language => LanguageAccessor(wrappedInstance);

        public IOperation Parent => ParentAccessor(wrappedInstance);

        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Null on a failed check instead of an exception; a successful check means From takes its
        /// constructing branch.
        /// </summary>
        public static IOmittedArgumentOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? From(instance) : null;

        /// <summary>
        /// Null maps to the default wrapper, and an operation of the wrong type throws
        /// InvalidCastException reporting its runtime type name.
        /// </summary>
        public static IOmittedArgumentOperationWrapper From(IOperation instance) =>
            instance == null
                ? default
                :  IsInstance(instance)
                ? new IOmittedArgumentOperationWrapper(instance)
                : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{FullTypeName}'");

        public static bool IsInstance(IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Kept above the accessor fields: static initializers run in textual order, and those
        /// fields read WrappedType while initializing.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType(FullTypeName);

        /// <summary>
        /// Shared across all wrappers of this struct and handed to CanWrap on each IsInstance call;
        /// concurrent-safe for use from several threads.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Each accessor is resolved once per struct type, and the member name comes from nameof on
        /// the wrapper's own property.
        /// </summary>
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, nameof(Children));

        private static readonly Func<IOperation, bool> IsImplicitAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, nameof(IsImplicit));

        private static readonly Func<IOperation, string> LanguageAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, nameof(Language));

        private static readonly Func<IOperation, IOperation> ParentAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, nameof(Parent));

        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, nameof(SemanticModel));

        /// <summary>
        /// Created with CreateMethod because Accept takes the visitor wrapper as an argument rather
        /// than reading a value.
        /// </summary>
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor =
            AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, nameof(Accept));
    }
}
