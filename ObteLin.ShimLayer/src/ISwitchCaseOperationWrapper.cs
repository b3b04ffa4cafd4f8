/*
 * Wraps a Roslyn switch-case operation, one section of a switch, in a read-only struct. Its
 * clauses, body operations and locals are read through delegates bound at run time to the
 * interface resolved by name. Clauses come back already typed as ICaseClauseOperationWrapper
 * values, so callers can pass each one to IDefaultCaseClauseOperationWrapper's explicit conversion
 * or FromOrDefault to find the default clause. Instances are created through From or FromOrDefault
 * after an IsInstance check. Equality and hashing depend only on the wrapped operation.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Operations;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;
using System.Collections.Immutable;
using System.Collections.Generic;

namespace ObteLin.ShimLayer
{
    public readonly struct ISwitchCaseOperationWrapper : IOperationWrapper, System.IEquatable<ISwitchCaseOperationWrapper>
    {
        /// <summary>
        /// Resolved once when the statics initialise. Every accessor below and IsInstance depend on
        /// this Type.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType(@"Microsoft.CodeAnalysis.Operations.ISwitchCaseOperation", null);
        /// <summary>
        /// Per-struct cache that IsInstance passes to CanWrap, keyed by runtime Type with a bool
        /// result.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Body and Locals accessors return ImmutableArray values, which this struct hands to
        /// callers exactly as the delegates return them.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>> BodyAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Body");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        /// <summary>
        /// The delegate type promises an ImmutableArray of ICaseClauseOperationWrapper, so Clauses
        /// gives callers clause wrappers rather than raw operations. How those elements are
        /// produced is left to the delegate AccessorFactory builds.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<ObteLin.ShimLayer.ICaseClauseOperationWrapper>> ClausesAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<ObteLin.ShimLayer.ICaseClauseOperationWrapper>>>(WrappedType, "Clauses");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>> LocalsAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>>>(WrappedType, "Locals");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Accept is bound with the visitor as the delegate's second argument.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", System.Array.Empty<System.Type>());

        /// <summary>
        /// Null for a default wrapper and for From(null). All instance members read through it.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private ISwitchCaseOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Hash of the wrapped operation only, and 0 for a default wrapper, in line with Equals.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Equal to any IWrapper around the same operation or to the raw operation itself. A
        /// default wrapper is also equal to null, since static object.Equals(null, null) is true.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper other && Equals(wrappedInstance, other.WrappedInstance)) || Equals(wrappedInstance, obj);

        public bool Equals(ISwitchCaseOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Compares the fields with static object.Equals, so two default wrappers are equal.
        /// </summary>
        public static bool operator ==(ISwitchCaseOperationWrapper left, ISwitchCaseOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ISwitchCaseOperationWrapper left, ISwitchCaseOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// These read through the base IOperation interface and throw NullReferenceException when
        /// the wrapper is default.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => wrappedInstance.ConstantValue;
        public Microsoft.CodeAnalysis.OperationKind Kind => wrappedInstance.Kind;
        public Microsoft.CodeAnalysis.SyntaxNode Syntax => wrappedInstance.Syntax;
        public Microsoft.CodeAnalysis.ITypeSymbol Type => wrappedInstance.Type;
        /// <summary>
        /// Each call invokes the accessor again, and nothing is cached in this struct, so callers
        /// that loop over Body or Clauses should keep the returned array.
        /// </summary>
        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation> Body => BodyAccessor(wrappedInstance);
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);
        /// <summary>
        /// Typical use: iterate Clauses and test each element with
        /// IDefaultCaseClauseOperationWrapper.IsInstance(clause.WrappedInstance) to find the
        /// default clause without risking the InvalidCastException of the explicit conversion.
        /// </summary>
        public System.Collections.Immutable.ImmutableArray<ObteLin.ShimLayer.ICaseClauseOperationWrapper> Clauses => ClausesAccessor(wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
        public string Language => LanguageAccessor(wrappedInstance);
        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol> Locals => LocalsAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);
        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);
        /// <summary>
        /// IsInstance runs first, so a mismatched operation gives null rather than an exception.
        /// </summary>
        public static System.Nullable<ISwitchCaseOperationWrapper> FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : (System.Nullable<ISwitchCaseOperationWrapper>)null;

        /// <summary>
        /// Null input gives a default wrapper, a matching operation is wrapped, and anything else
        /// throws InvalidCastException naming the runtime type.
        /// </summary>
        public static ISwitchCaseOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance == null ? default : IsInstance(instance) ? new ISwitchCaseOperationWrapper(instance) : throw new System.InvalidCastException(
                "Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.ISwitchCaseOperation'");

        /// <summary>
        /// Hands the check to CanWrap on WrappedType with this struct's cache.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}
