/*
 * Exposes a Roslyn relational-pattern operation, such as the pattern in x is > 5, through a struct
 * that reaches its members by name-bound delegates rather than by compiling against the interface.
 * A wrapper comes from From or FromOrDefault after IsInstance accepts the instance. Conversions to
 * and from IPatternOperationWrapper let code that handles patterns in general move between the
 * general pattern wrapper and this one, re-running the type check on the way down.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace ObteLin.ShimLayer
{
    public struct IRelationalPatternOperationWrapper : IOperationWrapper, IEquatable<IRelationalPatternOperationWrapper>
    {
        /// <summary>
        /// Must precede the accessor fields below, since they read it during static initialization
        /// in declaration order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IRelationalPatternOperation");
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, ITypeSymbol> InputTypeAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, ITypeSymbol>>(WrappedType, "InputType");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, ITypeSymbol> NarrowedTypeAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, ITypeSymbol>>(WrappedType, "NarrowedType");
        /// <summary>
        /// The accessor delegate is declared to return the layer's own
        /// ShimLayer.BinaryOperatorKind, not Roslyn's enum, so callers compare against that type.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, ShimLayer.BinaryOperatorKind> OperatorKindAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, ShimLayer.BinaryOperatorKind>>(WrappedType, "OperatorKind");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Value is the operand the input is compared with, returned as a raw IOperation.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ValueAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Value");
        /// <summary>
        /// Created once with CreateMethod; Accept forwards the wrapper visitor to the wrapped
        /// operation's own Accept.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private IRelationalPatternOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Returns 0 for a default wrapper, so null-holding wrappers hash together, as Equals
        /// treats them as equal.
        /// </summary>
        public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Matches obj either when it is an IWrapper around the same operation or when it is the
        /// operation itself, so a wrapper equals the raw IOperation it holds.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance))
            || Equals(wrappedInstance, obj);

        public bool Equals(IRelationalPatternOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IRelationalPatternOperationWrapper left, IRelationalPatternOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IRelationalPatternOperationWrapper left, IRelationalPatternOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Unlike the delegate-backed members, these call IOperation directly and throw
        /// NullReferenceException when the wrapper is default.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;
        public OperationKind Kind => wrappedInstance.Kind;
        public SyntaxNode Syntax => wrappedInstance.Syntax;
        public ITypeSymbol Type => wrappedInstance.Type;
        #pragma warning disable CS0618
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        #pragma warning restore CS0618
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);
        /// <summary>
        /// InputType and NarrowedType come from the wrapped operation's InputType and NarrowedType
        /// properties through delegates, as ITypeSymbol values.
        /// </summary>
        public ITypeSymbol InputType => InputTypeAccessor(wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
        public string Language => LanguageAccessor(wrappedInstance);
        public ITypeSymbol NarrowedType => NarrowedTypeAccessor(wrappedInstance);
        public ShimLayer.BinaryOperatorKind OperatorKind => OperatorKindAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(wrappedInstance);
        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Value => ValueAccessor(wrappedInstance);
        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Returns null for an instance IsInstance rejects; otherwise it defers to From, which
        /// checks again.
        /// </summary>
        public static IRelationalPatternOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : default(IRelationalPatternOperationWrapper?);

        /// <summary>
        /// Null in gives a default wrapper out; a non-null operation that is not relational throws
        /// InvalidCastException with its runtime type name.
        /// </summary>
        public static IRelationalPatternOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance == null)
            {
                return default;
            }
            return IsInstance(instance)
                ? new IRelationalPatternOperationWrapper(instance)
                : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IRelationalPatternOperation'");
        }

        /// <summary>
        /// The test is delegated to CanWrap, which receives this struct's cache together with the
        /// instance.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Upcast: the same operation is handed to IPatternOperationWrapper.From, so the new
        /// wrapper wraps an identical reference.
        /// </summary>
        public static implicit operator IPatternOperationWrapper(IRelationalPatternOperationWrapper up) =>
            IPatternOperationWrapper.From(up.WrappedInstance);

        /// <summary>
        /// Downcast goes through From, so it throws InvalidCastException when the pattern is of
        /// another kind, and a general wrapper holding null becomes a default wrapper.
        /// </summary>
        public static explicit operator IRelationalPatternOperationWrapper(IPatternOperationWrapper down) =>
            From(down.WrappedInstance);
    }
}
