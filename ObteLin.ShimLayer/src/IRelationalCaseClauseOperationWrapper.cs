using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Wraps an operation whose runtime type implements the relational case clause interface. A
    /// default value wraps null, and every member except equality, hashing and the conversions will
    /// then fail when used.
    /// </summary>
    public readonly struct IRelationalCaseClauseOperationWrapper : IOperationWrapper, IEquatable<IRelationalCaseClauseOperationWrapper>
    {
        /// <summary>
        /// Resolved once per process by name; it must be set before the accessor fields, which
        /// textual static initialization order guarantees.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IRelationalCaseClauseOperation");
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        /// <summary>
        /// Private so that only From creates wrappers, after the IsInstance check.
        /// </summary>
        private IRelationalCaseClauseOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;

        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Kept consistent with Equals by hashing only the wrapped operation; 0 for a default
        /// wrapper.
        /// </summary>
        public override int GetHashCode() =>
            this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Equal to any wrapper over the same operation and to the raw operation itself, so mixed
        /// collections of wrappers and operations compare consistently.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
            || object.Equals(this.wrappedInstance, obj);

        /// <summary>
        /// Compares wrapped operations only; two default wrappers compare equal.
        /// </summary>
        public bool Equals(IRelationalCaseClauseOperationWrapper other) =>
            object.Equals(this.wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Determines whether two <see cref="IRelationalCaseClauseOperationWrapper"/> instances wrap equal operations.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns><c>true</c> if both wrapped operations are equal; otherwise, <c>false</c>.</returns>
        public static bool operator == (IRelationalCaseClauseOperationWrapper left, IRelationalCaseClauseOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Determines whether two <see cref="IRelationalCaseClauseOperationWrapper"/> instances wrap different operations.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns><c>true</c> if the wrapped operations are not equal; otherwise, <c>false</c>.</returns>
        public static bool operator != (IRelationalCaseClauseOperationWrapper left, IRelationalCaseClauseOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// See <see cref="Microsoft.CodeAnalysis.IOperation.ConstantValue"/>.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue =>
            this.wrappedInstance.ConstantValue;
        /// <summary>
        /// See <see cref="Microsoft.CodeAnalysis.IOperation.Kind"/>.
        /// </summary>
        public Microsoft.CodeAnalysis.OperationKind Kind =>
            this.wrappedInstance.Kind;
        /// <summary>
        /// See <see cref="Microsoft.CodeAnalysis.IOperation.Syntax"/>.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxNode Syntax =>
            this.wrappedInstance.Syntax;
        /// <summary>
        /// See <see cref="Microsoft.CodeAnalysis.IOperation.Type"/>.
        /// </summary>
        public Microsoft.CodeAnalysis.ITypeSymbol Type =>
            this.wrappedInstance.Type;

        /// <summary>
        /// Corresponds to <see cref="Microsoft.CodeAnalysis.Operations.ICaseClauseOperation.CaseKind"/>.
        /// </summary>
        public CaseKind CaseKind
        {
            get
            {
                // Reflected delegate call; on a default wrapper the failure comes from inside the
                // delegate.
                return CaseKindAccessor(this.wrappedInstance);
            }
        }
        /// <summary>
        /// Corresponds to <see cref="Microsoft.CodeAnalysis.IOperation.Children"/>.
        /// </summary>
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children
        {
            get
            {
                // Re-read through the reflected accessor on every call.
                return ChildrenAccessor(this.wrappedInstance);
            }
        }
        /// <summary>
        /// Corresponds to <see cref="Microsoft.CodeAnalysis.IOperation.IsImplicit"/>.
        /// </summary>
        public bool IsImplicit
        {
            get
            {
                return IsImplicitAccessor(this.wrappedInstance);
            }
        }
        /// <summary>
        /// Corresponds to <see cref="Microsoft.CodeAnalysis.Operations.ICaseClauseOperation.Label"/>.
        /// </summary>
        public Microsoft.CodeAnalysis.ILabelSymbol Label
        {
            get
            {
                return LabelAccessor(this.wrappedInstance);
            }
        }
        /// <summary>
        /// Corresponds to <see cref="Microsoft.CodeAnalysis.IOperation.Language"/>.
        /// </summary>
        public string Language
        {
            get
            {
                return LanguageAccessor(this.wrappedInstance);
            }
        }
        /// <summary>
        /// Corresponds to <see cref="Microsoft.CodeAnalysis.IOperation.Parent"/>.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation Parent
        {
            get
            {
                return ParentAccessor(this.wrappedInstance);
            }
        }
        /// <summary>
        /// Corresponds to <see cref="Microsoft.CodeAnalysis.Operations.IRelationalCaseClauseOperation.Relation"/>.
        /// </summary>
        public BinaryOperatorKind Relation
        {
            get
            {
                // The relation operator comes back as BinaryOperatorKind, the kind the accessor
                // delegate is typed with.
                return RelationAccessor(this.wrappedInstance);
            }
        }
        /// <summary>
        /// Corresponds to <see cref="Microsoft.CodeAnalysis.IOperation.SemanticModel"/>.
        /// </summary>
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel
        {
            get
            {
                return SemanticModelAccessor(this.wrappedInstance);
            }
        }
        /// <summary>
        /// Corresponds to <see cref="Microsoft.CodeAnalysis.Operations.IRelationalCaseClauseOperation.Value"/>.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation Value
        {
            get
            {
                // Returns the raw compared value operation without wrapping it.
                return ValueAccessor(this.wrappedInstance);
            }
        }

        /// <summary>
        /// Corresponds to <see cref="Microsoft.CodeAnalysis.IOperation.Accept(Microsoft.CodeAnalysis.Operations.OperationVisitor)"/>.
        /// </summary>
        public void Accept(OperationVisitorWrapper visitor)
        {
            // The delegate built by AccessorFactory is responsible for handing the underlying
            // visitor to Accept.
            AcceptAccessor(this.wrappedInstance, visitor);
        }

        /// <summary>
        /// Per runtime type cache of the wrap decision, safe for concurrent analyzer threads.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Bound by property name against WrappedType; a misspelled name fails at struct
        /// initialization, not at compile time.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, CaseKind> CaseKindAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, CaseKind>>(WrappedType, "CaseKind");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> LabelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "Label");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, BinaryOperatorKind> RelationAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, BinaryOperatorKind>>(WrappedType, "Relation");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ValueAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Value");

        /// <summary>
        /// Bound by method name when the struct is first initialized.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        /// <summary>
        /// Returns a <see cref="IRelationalCaseClauseOperationWrapper"/> for the instance, or <c>null</c> if it cannot be wrapped.
        /// </summary>
        public static IRelationalCaseClauseOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : default(IRelationalCaseClauseOperationWrapper?);
        /// <summary>
        /// Returns <see cref="IRelationalCaseClauseOperationWrapper"/> instance, or throws <see cref="InvalidCastException"/> if conversion is not possible.
        /// </summary>
        public static IRelationalCaseClauseOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            // Null maps to the default wrapper; only a non-null operation of the wrong type
            // throws.
            if (instance is null)
            {
                return default(IRelationalCaseClauseOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new IRelationalCaseClauseOperationWrapper(instance);
            }
            else
            {
                // The message carries the actual runtime type name to identify the unexpected
                // operation.
                throw new InvalidCastException(
                    "Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.IRelationalCaseClauseOperation'");
            }
        }


        /// <summary>
        /// Gets a value indicating whether this instance can be cast to type <see cref="IRelationalCaseClauseOperationWrapper"/>.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Up-casting conversion to wrapper <see cref="ICaseClauseOperationWrapper"/>.
        /// </summary>
        public static implicit operator ICaseClauseOperationWrapper(IRelationalCaseClauseOperationWrapper up) =>
            ICaseClauseOperationWrapper.From(up.WrappedInstance);

        /// <summary>
        /// Down-casting conversion from wrapper <see cref="ICaseClauseOperationWrapper"/>.
        /// </summary>
        public static explicit operator IRelationalCaseClauseOperationWrapper(ICaseClauseOperationWrapper down) =>
            IRelationalCaseClauseOperationWrapper.From(down.WrappedInstance);
    }
}
