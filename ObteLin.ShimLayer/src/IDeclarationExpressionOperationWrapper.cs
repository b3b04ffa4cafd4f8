/*
 * Wraps a Roslyn operation as a declaration expression without binding to that interface at
 * compile time. The interface type is looked up by its full name when the struct's statics
 * initialize. Every member other than the four read straight off IOperation is reached through a
 * delegate built against that looked-up type. Callers get a wrapper from From or FromOrDefault,
 * both of which check IsInstance first, so a non-default wrapper holds an operation that passed
 * that check. The resolved type, the check cache and the accessor delegates are static, shared by
 * every wrapper of this struct, and created once.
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
    /// Wrapper for Microsoft.CodeAnalysis.Operations.IDeclarationExpressionOperation
    /// </summary>
    public readonly struct IDeclarationExpressionOperationWrapper : IOperationWrapper, IEquatable<IDeclarationExpressionOperationWrapper>
    {
        private const string FullTypeName = "Microsoft.CodeAnalysis.Operations.IDeclarationExpressionOperation";

        /// <summary>
        /// The only instance field; in a default wrapper it is null, and the properties that read
        /// it directly then throw NullReferenceException.
        /// </summary>
        private readonly IOperation wrappedInstance;

        private IDeclarationExpressionOperationWrapper(IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        public IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Equal wrappers hold equal instances, so hashing only the instance keeps this consistent
        /// with Equals; a default wrapper hashes to 0.
        /// </summary>
        public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this reads as (obj is a wrapper around an
        /// equal instance) or (obj equals the wrapped instance itself); for example a wrapper
        /// around operation X compares equal to another wrapper around X and also to X passed
        /// directly.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper &&  Object.Equals(wrappedInstance, wrapper.WrappedInstance)
            || Object.Equals(wrappedInstance, obj);

        public bool Equals(IDeclarationExpressionOperationWrapper other) =>
            Object.Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IDeclarationExpressionOperationWrapper left, IDeclarationExpressionOperationWrapper right) =>
            Object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IDeclarationExpressionOperationWrapper left, IDeclarationExpressionOperationWrapper right) =>
            !Object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// ConstantValue, Kind, Syntax and Type are members of IOperation, so they are read through
        /// the interface and not through accessor delegates.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;

        public OperationKind Kind => wrappedInstance.Kind;

        public SyntaxNode Syntax => wrappedInstance.Syntax;

        public ITypeSymbol Type => wrappedInstance.Type;

        /// <summary>
        /// The Obsolete attribute makes any use of Children raise a compiler warning that points
        /// callers to ChildOperations; the value itself still comes from ChildrenAccessor.
        /// </summary>
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);

        /// <summary>
        /// IOperation has no Expression member, so it is reached only through ExpressionAccessor,
        /// bound by name to the looked-up interface.
        /// </summary>
        public IOperation Expression => ExpressionAccessor(wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);

        public string Language => LanguageAccessor(wrappedInstance);

        public IOperation Parent => ParentAccessor(wrappedInstance);

        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Returns null instead of throwing when IsInstance rejects the operation; when IsInstance
        /// accepts it, From cannot reach its throwing branch.
        /// </summary>
        public static IDeclarationExpressionOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? From(instance) : null;

        /// <summary>
        /// A null operation yields the default wrapper, not an error; a non-null operation that
        /// fails IsInstance throws InvalidCastException naming its runtime type and the expected
        /// interface.
        /// </summary>
        public static IDeclarationExpressionOperationWrapper From(IOperation instance) =>
            instance == null
                ? default
                :  IsInstance(instance)
                ? new IDeclarationExpressionOperationWrapper(instance)
                : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{FullTypeName}'");

        public static bool IsInstance(IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Static initializers run in textual order, so this field must stay above the accessor
        /// fields that pass WrappedType to AccessorFactory; placed below them, they would receive
        /// null.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType(FullTypeName);

        /// <summary>
        /// Passed to CanWrap on each IsInstance call and shared by all wrappers of this struct;
        /// ConcurrentDictionary lets several threads run the check at once.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// The member name comes from nameof on the wrapper's own property, so renaming that
        /// property also changes the name the factory looks up.
        /// </summary>
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, nameof(Children));

        private static readonly Func<IOperation, IOperation> ExpressionAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, nameof(Expression));

        private static readonly Func<IOperation, bool> IsImplicitAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, nameof(IsImplicit));

        private static readonly Func<IOperation, string> LanguageAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, nameof(Language));

        private static readonly Func<IOperation, IOperation> ParentAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, nameof(Parent));

        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, nameof(SemanticModel));

        /// <summary>
        /// Accept is bound as a method rather than a property getter, with the wrapper visitor as
        /// its second argument.
        /// </summary>
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor =
            AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, nameof(Accept));
    }
}
