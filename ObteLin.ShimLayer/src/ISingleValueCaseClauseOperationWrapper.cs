/*
 * Wraps a Roslyn IOperation as a single-value case clause operation, with the interface type found
 * at run time from its full name. Static fields resolve that type and build delegates for its
 * members, among them CaseKind, Label and Value. Each wrapper value keeps just the wrapped
 * operation and forwards member reads through those delegates. From and FromOrDefault create
 * wrappers after an IsInstance test. The conversion operators re-wrap the same operation as, or
 * from, the case clause wrapper, relying on that wrapper's From for the upward check.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public struct ISingleValueCaseClauseOperationWrapper : IOperationWrapper, IEquatable<ISingleValueCaseClauseOperationWrapper>
    {
        private readonly IOperation wrappedInstance;

        /// <summary>
        /// Every later static field depends on this value during type initialization, and static
        /// initializers run in textual order, so it has to stay first.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ISingleValueCaseClauseOperation", null);
        /// <summary>
        /// Shared by all values of this wrapper and passed to CanWrap, keyed by Type, whenever
        /// IsInstance runs.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Typed to return CaseKind, the enum the resolved member is read as; it is looked up by
        /// name on WrappedType like the other accessors.
        /// </summary>
        private static readonly Func<IOperation, CaseKind> CaseKindAccessor = AccessorFactory.CreateProperty<Func<IOperation, CaseKind>>(WrappedType, "CaseKind");
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        /// <summary>
        /// Reads the clause's Label member as an ILabelSymbol.
        /// </summary>
        private static readonly Func<IOperation, ILabelSymbol> LabelAccessor = AccessorFactory.CreateProperty<Func<IOperation, ILabelSymbol>>(WrappedType, "Label");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Reads the clause's Value member as an IOperation.
        /// </summary>
        private static readonly Func<IOperation, IOperation> ValueAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Value");

        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        /// <summary>
        /// Reachable only from From, after the operation has passed IsInstance.
        /// </summary>
        private ISingleValueCaseClauseOperationWrapper(IOperation wrappedInstance) => this.wrappedInstance = wrappedInstance;

        public IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Hash follows the wrapped operation, 0 when it is null, matching Equals.
        /// </summary>
        public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// Equal to any IWrapper holding the same operation, such as a case clause wrapper around
        /// it, and to the bare operation itself.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)) || Equals(wrappedInstance, obj);

        public bool Equals(ISingleValueCaseClauseOperationWrapper other) => Equals(wrappedInstance, other.wrappedInstance);
        public static bool operator ==(ISingleValueCaseClauseOperationWrapper left, ISingleValueCaseClauseOperationWrapper right) => Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(ISingleValueCaseClauseOperationWrapper left, ISingleValueCaseClauseOperationWrapper right) => !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// These bypass the delegates and read IOperation directly, so they require a wrapper
        /// holding an operation; on default they throw NullReferenceException.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;
        public OperationKind Kind => wrappedInstance.Kind;
        public SyntaxNode Syntax => wrappedInstance.Syntax;
        public ITypeSymbol Type => wrappedInstance.Type;

        // ISingleValueCaseClauseOperation
        public CaseKind CaseKind => CaseKindAccessor(wrappedInstance);

        /// <summary>
        /// Kept as a warning only: the false argument does not make use of Children a compile
        /// error.
        /// </summary>
        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
        public ILabelSymbol Label => LabelAccessor(wrappedInstance);
        public string Language => LanguageAccessor(wrappedInstance);
        public IOperation Parent => ParentAccessor(wrappedInstance);
        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);
        public IOperation Value => ValueAccessor(wrappedInstance);

        /// <summary>
        /// Calls the resolved Accept through its delegate, passing the visitor wrapper along
        /// unchanged.
        /// </summary>
        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Gives null for an operation that fails IsInstance; only accepted operations reach From,
        /// so no InvalidCastException comes from this path.
        /// </summary>
        public static ISingleValueCaseClauseOperationWrapper? FromOrDefault(IOperation instance) => IsInstance(instance) ? From(instance) : (ISingleValueCaseClauseOperationWrapper?)null;

        public static ISingleValueCaseClauseOperationWrapper From(IOperation instance)
        {
            // Null is not an error here: it produces a default wrapper whose WrappedInstance is
            // null.
            if (instance == null)
            {
                return default(ISingleValueCaseClauseOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new ISingleValueCaseClauseOperationWrapper(instance);
            }

            // Any non-null operation rejected by IsInstance throws, with its runtime type name and
            // the target interface in the message.
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{"Microsoft.CodeAnalysis.Operations.ISingleValueCaseClauseOperation"}'");
        }

        public static bool IsInstance(IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Upcast hands the same operation to the case clause wrapper's From, so that type's own
        /// check and null handling apply.
        /// </summary>
        public static implicit operator ICaseClauseOperationWrapper(ISingleValueCaseClauseOperationWrapper up) => ICaseClauseOperationWrapper.From(up.WrappedInstance);
        /// <summary>
        /// Downcast throws InvalidCastException when the case clause is of another kind; a default
        /// case clause wrapper becomes a default single-value wrapper.
        /// </summary>
        public static explicit operator ISingleValueCaseClauseOperationWrapper(ICaseClauseOperationWrapper down) => From(down.WrappedInstance);
    }
}
