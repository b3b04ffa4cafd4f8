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
    /// Wraps an operation whose runtime type implements the pattern case clause interface, so
    /// callers can read it without compiling against that interface. A default value wraps null,
    /// and every member except equality, hashing and the conversions will then fail when used.
    /// </summary>
    public readonly struct IPatternCaseClauseOperationWrapper : IOperationWrapper, IEquatable<IPatternCaseClauseOperationWrapper>
    {
        /// <summary>
        /// Resolved once per process by name; all accessors below are built against this type, so
        /// it must be initialized before them, which holds because static fields initialize in
        /// textual order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IPatternCaseClauseOperation");
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        /// <summary>
        /// Private so that an instance is only created by From after IsInstance has accepted the
        /// operation.
        /// </summary>
        private IPatternCaseClauseOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;

        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Hashes the wrapped operation alone, matching Equals, so a wrapper and its raw operation
        /// land in the same hash bucket; a default wrapper hashes to 0.
        /// </summary>
        public override int GetHashCode() =>
            this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Equal to any wrapper over the same operation, whatever its wrapper type, and also to the
        /// raw operation itself; two default wrappers are equal because object.Equals(null, null)
        /// is true.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
            || object.Equals(this.wrappedInstance, obj);

        /// <summary>
        /// Compares only the wrapped operations, so two default wrappers compare equal.
        /// </summary>
        public bool Equals(IPatternCaseClauseOperationWrapper other) =>
            object.Equals(this.wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Determines whether two <see cref="IPatternCaseClauseOperationWrapper"/> instances wrap equal operations.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns><c>true</c> if both wrapped operations are equal; otherwise, <c>false</c>.</returns>
        public static bool operator == (IPatternCaseClauseOperationWrapper left, IPatternCaseClauseOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Determines whether two <see cref="IPatternCaseClauseOperationWrapper"/> instances wrap different operations.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns><c>true</c> if the wrapped operations are not equal; otherwise, <c>false</c>.</returns>
        public static bool operator != (IPatternCaseClauseOperationWrapper left, IPatternCaseClauseOperationWrapper right) =>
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
            // Reads through a delegate built by reflection, so a null wrapped instance fails
            // inside the delegate rather than here.
            get
            {
                return CaseKindAccessor(this.wrappedInstance);
            }
        }
        /// <summary>
        /// Corresponds to <see cref="Microsoft.CodeAnalysis.IOperation.Children"/>.
        /// </summary>
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children
        {
            // The enumerable comes straight from the wrapped operation; each call goes through the
            // reflected accessor again.
            get
            {
                return ChildrenAccessor(this.wrappedInstance);
            }
        }
        /// <summary>
        /// Corresponds to <see cref="Microsoft.CodeAnalysis.Operations.IPatternCaseClauseOperation.Guard"/>.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation Guard
        {
            // Returns the raw guard operation unwrapped; it may be null when the clause has no
            // guard.
            get
            {
                return GuardAccessor(this.wrappedInstance);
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
        /// Corresponds to <see cref="Microsoft.CodeAnalysis.Operations.IPatternCaseClauseOperation.Pattern"/>.
        /// </summary>
        public IPatternOperationWrapper Pattern
        {
            // The accessor is typed to return the pattern wrapper, so the conversion from the
            // underlying pattern operation happens inside the delegate AccessorFactory builds.
            get
            {
                return PatternAccessor(this.wrappedInstance);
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
            // The visitor is passed as the wrapper type; the delegate built by AccessorFactory is
            // responsible for handing the underlying visitor to Accept.
            AcceptAccessor(this.wrappedInstance, visitor);
        }

        /// <summary>
        /// Remembers, per runtime operation type, whether it can be wrapped, so IsInstance avoids
        /// repeating the type test; concurrent because analyzers run on many threads.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Each accessor is bound by property name against WrappedType; renaming a string here
        /// breaks lookup, not compilation.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, CaseKind> CaseKindAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, CaseKind>>(WrappedType, "CaseKind");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> GuardAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Guard");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> LabelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "Label");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IPatternOperationWrapper> PatternAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IPatternOperationWrapper>>(WrappedType, "Pattern");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// Bound by method name, so an overload mismatch surfaces when this struct is first
        /// initialized, not at the call site.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        /// <summary>
        /// Returns a <see cref="IPatternCaseClauseOperationWrapper"/> for the instance, or <c>null</c> if it cannot be wrapped.
        /// </summary>
        public static IPatternCaseClauseOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : default(IPatternCaseClauseOperationWrapper?);
        /// <summary>
        /// Returns <see cref="IPatternCaseClauseOperationWrapper"/> instance, or throws <see cref="InvalidCastException"/> if conversion is not possible.
        /// </summary>
        public static IPatternCaseClauseOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            // Null is accepted and gives the default wrapper rather than throwing, so From(null)
            // is not an error while From on a wrong type is.
            if (instance is null)
            {
                return default(IPatternCaseClauseOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new IPatternCaseClauseOperationWrapper(instance);
            }
            else
            {
                // Names the runtime type in the message to show which operation was passed where a
                // pattern case clause was expected.
                throw new InvalidCastException(
                    "Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.IPatternCaseClauseOperation'");
            }
        }


        /// <summary>
        /// Gets a value indicating whether this instance can be cast to type <see cref="IPatternCaseClauseOperationWrapper"/>.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Up-casting conversion to wrapper <see cref="ICaseClauseOperationWrapper"/>.
        /// </summary>
        public static implicit operator ICaseClauseOperationWrapper(IPatternCaseClauseOperationWrapper up) =>
            ICaseClauseOperationWrapper.From(up.WrappedInstance);

        /// <summary>
        /// Down-casting conversion from wrapper <see cref="ICaseClauseOperationWrapper"/>.
        /// </summary>
        public static explicit operator IPatternCaseClauseOperationWrapper(ICaseClauseOperationWrapper down) =>
            IPatternCaseClauseOperationWrapper.From(down.WrappedInstance);
    }
}
