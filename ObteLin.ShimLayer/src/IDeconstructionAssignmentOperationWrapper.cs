/*
 * Presents a Roslyn operation as a deconstruction assignment and resolves that interface by name
 * at runtime rather than at compile time. From and FromOrDefault gate construction on IsInstance,
 * which checks the operation against the looked-up type through a shared cache. Members that
 * IOperation declares are read directly, and the rest go through delegates created once against
 * the resolved type. Conversion operators connect this wrapper to IAssignmentOperationWrapper in
 * both directions, passing the same underlying operation between the two. All static state is
 * shared by every instance of this struct.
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
    /// Wrapper for Microsoft.CodeAnalysis.Operations.IDeconstructionAssignmentOperation
    /// </summary>
    public readonly struct IDeconstructionAssignmentOperationWrapper : IOperationWrapper, IEquatable<IDeconstructionAssignmentOperationWrapper>
    {
        private const string FullTypeName = "Microsoft.CodeAnalysis.Operations.IDeconstructionAssignmentOperation";

        /// <summary>
        /// Null in a default wrapper; ConstantValue, Kind, Syntax and Type dereference it directly
        /// and would throw NullReferenceException in that case.
        /// </summary>
        private readonly IOperation wrappedInstance;

        private IDeconstructionAssignmentOperationWrapper(IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        public IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Hashing only the wrapped instance matches the equality rule below, and a default wrapper
        /// hashes to 0.
        /// </summary>
        public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Parsed as (wrapper around an equal instance) || (obj equals the wrapped instance), so a
        /// wrapper around operation X compares equal to X itself as well as to any wrapper around
        /// X.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper &&  Object.Equals(wrappedInstance, wrapper.WrappedInstance)
            || Object.Equals(wrappedInstance, obj);

        public bool Equals(IDeconstructionAssignmentOperationWrapper other) =>
            Object.Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IDeconstructionAssignmentOperationWrapper left, IDeconstructionAssignmentOperationWrapper right) =>
            Object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IDeconstructionAssignmentOperationWrapper left, IDeconstructionAssignmentOperationWrapper right) =>
            !Object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// These four come straight from the IOperation interface and need no accessor delegate.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;

        public OperationKind Kind => wrappedInstance.Kind;

        public SyntaxNode Syntax => wrappedInstance.Syntax;

        public ITypeSymbol Type => wrappedInstance.Type;

        /// <summary>
        /// Marked Obsolete so callers get a compiler warning pointing them to ChildOperations; the
        /// value is read through ChildrenAccessor.
        /// </summary>
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);

        public string Language => LanguageAccessor(wrappedInstance);

        public IOperation Parent => ParentAccessor(wrappedInstance);

        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

        /// <summary>
        /// Target and Value exist only on the looked-up interface, so each is read through its own
        /// delegate instead of through IOperation.
        /// </summary>
        public IOperation Target => TargetAccessor(wrappedInstance);

        public IOperation Value => ValueAccessor(wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Gives null when the check fails, so callers can test without catching an exception; a
        /// passing check guarantees From will not throw.
        /// </summary>
        public static IDeconstructionAssignmentOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? From(instance) : null;

        /// <summary>
        /// Null input gives the default wrapper; an operation of the wrong type throws
        /// InvalidCastException with both type names in the message.
        /// </summary>
        public static IDeconstructionAssignmentOperationWrapper From(IOperation instance) =>
            instance == null
                ? default
                :  IsInstance(instance)
                ? new IDeconstructionAssignmentOperationWrapper(instance)
                : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{FullTypeName}'");

        public static bool IsInstance(IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Widening passes this wrapper's operation to IAssignmentOperationWrapper.From, so the
        /// resulting assignment wrapper holds the same underlying operation.
        /// </summary>
        public static implicit operator IAssignmentOperationWrapper(IDeconstructionAssignmentOperationWrapper up) =>
            IAssignmentOperationWrapper.From(up.WrappedInstance);

        /// <summary>
        /// Narrowing goes through this struct's From: an assignment that is not a deconstruction
        /// throws InvalidCastException, and a null wrapped instance yields the default wrapper.
        /// </summary>
        public static explicit operator IDeconstructionAssignmentOperationWrapper(IAssignmentOperationWrapper down) =>
            From(down.WrappedInstance);

        /// <summary>
        /// Must stay above every accessor field, because static initializers run in textual order
        /// and those fields pass WrappedType to AccessorFactory.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType(FullTypeName);

        /// <summary>
        /// One cache per struct type, keyed by Type, shared by all IsInstance calls and safe for
        /// concurrent use.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Each accessor is built once, and the member name comes from nameof on the wrapper's
        /// matching property, so renaming that property changes the name the factory looks up.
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

        private static readonly Func<IOperation, IOperation> TargetAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, nameof(Target));

        private static readonly Func<IOperation, IOperation> ValueAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, nameof(Value));

        /// <summary>
        /// Bound with CreateMethod rather than CreateProperty, because Accept is a call that takes
        /// the visitor wrapper as a second argument.
        /// </summary>
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor =
            AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, nameof(Accept));
    }
}
