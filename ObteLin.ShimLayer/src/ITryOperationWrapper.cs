/*
 * Wraps an IOperation that passes the ITryOperation check so callers can reach its body, catches,
 * finally block and exit label through typed members. None of this needs a compile-time reference
 * to that interface. The interface Type is resolved by name through TypeRegister.LatestType during
 * static initialization, and IsInstance plus every AccessorFactory delegate are built from it.
 * Wrappers are created only via From or FromOrDefault. Core IOperation members read the operation
 * directly, while several try-specific members invoke delegates whose return types are other
 * wrapper structs.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Operations;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Equality, hashing and both operators compare only the held operation, so a default wrapper
    /// equals any other default wrapper.
    /// </summary>
    public readonly struct ITryOperationWrapper : IOperationWrapper, IEquatable<ITryOperationWrapper>
    {
        private readonly IOperation wrappedInstance;

        private ITryOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public IOperation WrappedInstance => this.wrappedInstance;

        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// A null operation hashes to 0, consistent with default wrappers comparing equal.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        public override bool Equals(object obj) =>
            obj is IWrapper other && object.Equals(this.wrappedInstance, other.WrappedInstance) ||
            object.Equals(this.wrappedInstance, obj);

        public bool Equals(ITryOperationWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(ITryOperationWrapper left, ITryOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ITryOperationWrapper left, ITryOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        public Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;

        public OperationKind Kind => this.wrappedInstance.Kind;

        public SyntaxNode Syntax => this.wrappedInstance.Syntax;

        public ITypeSymbol Type => this.wrappedInstance.Type;

        /// <summary>
        /// The delegate is requested with an IBlockOperationWrapper return type, so the body comes
        /// back wrapped rather than as a raw IOperation.
        /// </summary>
        public IBlockOperationWrapper Body => BodyAccessor(this.wrappedInstance);

        /// <summary>
        /// Catch clauses arrive as an ImmutableArray of wrappers, typed that way by the delegate
        /// AccessorFactory builds.
        /// </summary>
        public ImmutableArray<ICatchClauseOperationWrapper> Catches => CatchesAccessor(this.wrappedInstance);

        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children => ChildrenAccessor(this.wrappedInstance);

        /// <summary>
        /// A symbol, not an operation, read through its own delegate.
        /// </summary>
        public ILabelSymbol ExitLabel => ExitLabelAccessor(this.wrappedInstance);

        /// <summary>
        /// Shares the Body delegate's return type, so the finally block also arrives as an
        /// IBlockOperationWrapper.
        /// </summary>
        public IBlockOperationWrapper Finally => FinallyAccessor(this.wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(this.wrappedInstance);

        public string Language => LanguageAccessor(this.wrappedInstance);

        public IOperation Parent => ParentAccessor(this.wrappedInstance);

        public SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(this.wrappedInstance, visitor);

        /// <summary>
        /// Null on a failed check instead of an exception; a passing operation is checked again
        /// inside From.
        /// </summary>
        public static ITryOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? From(instance) : (ITryOperationWrapper?)null;

        public static ITryOperationWrapper From(IOperation instance)
        {
            if (instance is null)
            {
                // Null input returns a default wrapper whose directly read members, such as Kind,
                // throw NullReferenceException.
                return default(ITryOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new ITryOperationWrapper(instance);
            }
            else
            {
                // Only a non-null operation failing IsInstance reaches this throw; the message
                // names its runtime type.
                throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.ITryOperation'");
            }
        }

        public static bool IsInstance(IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Has to precede the accessor fields, since static initializers run in textual order and
        /// each delegate is built from this Type.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ITryOperation", null);

        /// <summary>
        /// This struct's own ConcurrentDictionary, passed to CanWrap on every IsInstance call.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Built once when the statics initialize; each Body read invokes it with the raw
        /// operation.
        /// </summary>
        private static readonly Func<IOperation, IBlockOperationWrapper> BodyAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IBlockOperationWrapper>>(WrappedType, "Body");

        private static readonly Func<IOperation, ImmutableArray<ICatchClauseOperationWrapper>> CatchesAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, ImmutableArray<ICatchClauseOperationWrapper>>>(WrappedType, "Catches");

        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");

        private static readonly Func<IOperation, ILabelSymbol> ExitLabelAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, ILabelSymbol>>(WrappedType, "ExitLabel");

        private static readonly Func<IOperation, IBlockOperationWrapper> FinallyAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IBlockOperationWrapper>>(WrappedType, "Finally");

        private static readonly Func<IOperation, bool> IsImplicitAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly Func<IOperation, string> LanguageAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");

        private static readonly Func<IOperation, IOperation> ParentAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");

        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor =
            AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");

        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor =
            AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
    }
}
