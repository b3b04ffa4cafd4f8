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
    /// Wraps an operation whose runtime type implements the range case clause interface. A default
    /// value wraps null, and every member except equality, hashing and the conversions will then
    /// fail when used.
    /// </summary>
    public readonly struct IRangeCaseClauseOperationWrapper : IOperationWrapper, IEquatable<IRangeCaseClauseOperationWrapper>
    {
        /// <summary>
        /// Resolved once per process by name; the accessors below depend on it, and static
        /// initialization in textual order guarantees it is set first.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IRangeCaseClauseOperation");
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        /// <summary>
        /// Private so that only From, after the IsInstance check, creates a wrapper.
        /// </summary>
        private IRangeCaseClauseOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;

        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Must agree with Equals, which compares only the wrapped operation; a default wrapper
        /// hashes to 0.
        /// </summary>
        public override int GetHashCode() =>
            this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// A wrapper over the same operation, of any wrapper type, or the raw operation itself
        /// counts as equal.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
            || object.Equals(this.wrappedInstance, obj);

        /// <summary>
        /// Only the wrapped operations are compared, so two default wrappers are equal.
        /// </summary>
        public bool Equals(IRangeCaseClauseOperationWrapper other) =>
            object.Equals(this.wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Determines whether two <see cref="IRangeCaseClauseOperationWrapper"/> instances wrap equal operations.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns><c>true</c> if both wrapped operations are equal; otherwise, <c>false</c>.</returns>
        public static bool operator == (IRangeCaseClauseOperationWrapper left, IRangeCaseClauseOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Determines whether two <see cref="IRangeCaseClauseOperationWrapper"/> instances wrap different operations.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns><c>true</c> if the wrapped operations are not equal; otherwise, <c>false</c>.</returns>
        public static bool operator != (IRangeCaseClauseOperationWrapper left, IRangeCaseClauseOperationWrapper right) =>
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
                // Goes through a reflected delegate, so a default wrapper fails inside the
                // delegate, not with a clear message here.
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
                // Each call re-reads the enumerable from the wrapped operation through the
                // reflected accessor.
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
        /// Corresponds to <see cref="Microsoft.CodeAnalysis.Operations.IRangeCaseClauseOperation.MaximumValue"/>.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation MaximumValue
        {
            get
            {
                // Returns the raw upper bound operation without wrapping it.
                return MaximumValueAccessor(this.wrappedInstance);
            }
        }
        /// <summary>
        /// Corresponds to <see cref="Microsoft.CodeAnalysis.Operations.IRangeCaseClauseOperation.MinimumValue"/>.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation MinimumValue
        {
            get
            {
                // Returns the raw lower bound operation without wrapping it.
                return MinimumValueAccessor(this.wrappedInstance);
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
        /// Corresponds to <see cref="Microsoft.CodeAnalysis.IOperation.Accept(Microsoft.CodeAnalysis.Operations.OperationVisitor)"/>.
        /// </summary>
        public void Accept(OperationVisitorWrapper visitor)
        {
            // The delegate built by AccessorFactory is responsible for passing the underlying
            // visitor to Accept.
            AcceptAccessor(this.wrappedInstance, visitor);
        }

        /// <summary>
        /// Caches the wrap decision per runtime type, shared across threads, so IsInstance does not
        /// repeat the type test.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Accessors are looked up by property name on WrappedType; a wrong name fails at struct
        /// initialization, not at compile time.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, CaseKind> CaseKindAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, CaseKind>>(WrappedType, "CaseKind");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> LabelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "Label");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> MaximumValueAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "MaximumValue");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> MinimumValueAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "MinimumValue");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// Bound by method name against WrappedType when the struct is first initialized.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        /// <summary>
        /// Returns a <see cref="IRangeCaseClauseOperationWrapper"/> for the instance, or <c>null</c> if it cannot be wrapped.
        /// </summary>
        public static IRangeCaseClauseOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : default(IRangeCaseClauseOperationWrapper?);
        /// <summary>
        /// Returns <see cref="IRangeCaseClauseOperationWrapper"/> instance, or throws <see cref="InvalidCastException"/> if conversion is not possible.
        /// </summary>
        public static IRangeCaseClauseOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            // Null yields the default wrapper instead of an exception; only a non-null operation
            // of another type throws.
            if (instance is null)
            {
                return default(IRangeCaseClauseOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new IRangeCaseClauseOperationWrapper(instance);
            }
            else
            {
                // Includes the actual runtime type name so a wrong operation kind can be traced.
                throw new InvalidCastException(
                    "Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.IRangeCaseClauseOperation'");
            }
        }


        /// <summary>
        /// Gets a value indicating whether this instance can be cast to type <see cref="IRangeCaseClauseOperationWrapper"/>.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Up-casting conversion to wrapper <see cref="ICaseClauseOperationWrapper"/>.
        /// </summary>
        public static implicit operator ICaseClauseOperationWrapper(IRangeCaseClauseOperationWrapper up) =>
            ICaseClauseOperationWrapper.From(up.WrappedInstance);

        /// <summary>
        /// Down-casting conversion from wrapper <see cref="ICaseClauseOperationWrapper"/>.
        /// </summary>
        public static explicit operator IRangeCaseClauseOperationWrapper(ICaseClauseOperationWrapper down) =>
            IRangeCaseClauseOperationWrapper.From(down.WrappedInstance);
    }
}
