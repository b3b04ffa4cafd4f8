/*
 * Wraps a Roslyn default-case-clause operation in a read-only struct with the same layout as the
 * case-clause wrapper: a type resolved by name, accessor delegates built against it, and one
 * wrapped IOperation field. Callers build it through From or FromOrDefault, which test the
 * operation with IsInstance before wrapping it. Equality and hashing depend only on the wrapped
 * operation. Two conversion operators link it to ICaseClauseOperationWrapper: widening always goes
 * through the base wrapper's From, and narrowing goes through this struct's From, which can throw.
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
    public readonly struct IDefaultCaseClauseOperationWrapper : IOperationWrapper, System.IEquatable<IDefaultCaseClauseOperationWrapper>
    {
        /// <summary>
        /// Resolved once, when the struct's statics initialise. Every accessor and the IsInstance
        /// check in this struct are bound to this Type.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType(@"Microsoft.CodeAnalysis.Operations.IDefaultCaseClauseOperation", null);
        /// <summary>
        /// Passed to CanWrap by IsInstance and keyed by runtime Type. This struct's field is
        /// separate from the case-clause wrapper's cache, so each struct holds its own results.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Accessors are created once from member names on WrappedType and called with the raw
        /// IOperation. The member set matches the case-clause wrapper, since this struct adds no
        /// members of its own.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.CaseKind> CaseKindAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.CaseKind>>(WrappedType, "CaseKind");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> LabelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "Label");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Accept is bound with the visitor as the delegate's second argument.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", System.Array.Empty<System.Type>());

        /// <summary>
        /// Null for default(IDefaultCaseClauseOperationWrapper) and for From(null).
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private IDefaultCaseClauseOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Hashes only the wrapped operation, so a wrapper and its up-cast
        /// ICaseClauseOperationWrapper give the same hash.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Compares wrapped operations across any IWrapper, or against the raw operation. Example:
        /// a wrapper d and its up-cast ICaseClauseOperationWrapper c hold the same operation, so
        /// d.Equals(c) is true even though the struct types differ.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper other && Equals(wrappedInstance, other.WrappedInstance)) || Equals(wrappedInstance, obj);

        public bool Equals(IDefaultCaseClauseOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Static object.Equals on both fields, so two default wrappers are equal.
        /// </summary>
        public static bool operator ==(IDefaultCaseClauseOperationWrapper left, IDefaultCaseClauseOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IDefaultCaseClauseOperationWrapper left, IDefaultCaseClauseOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Read directly through IOperation, so these four throw NullReferenceException on a
        /// default wrapper.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => wrappedInstance.ConstantValue;
        public Microsoft.CodeAnalysis.OperationKind Kind => wrappedInstance.Kind;
        public Microsoft.CodeAnalysis.SyntaxNode Syntax => wrappedInstance.Syntax;
        public Microsoft.CodeAnalysis.ITypeSymbol Type => wrappedInstance.Type;
        public ObteLin.ShimLayer.CaseKind CaseKind => CaseKindAccessor(wrappedInstance);
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.ILabelSymbol Label => LabelAccessor(wrappedInstance);
        public string Language => LanguageAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);
        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);
        /// <summary>
        /// Checks IsInstance first, so a non-matching operation gives null instead of an exception.
        /// </summary>
        public static System.Nullable<IDefaultCaseClauseOperationWrapper> FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : (System.Nullable<IDefaultCaseClauseOperationWrapper>)null;

        /// <summary>
        /// Null input gives a default wrapper, a matching operation is wrapped, and any other
        /// operation throws InvalidCastException with its runtime type name.
        /// </summary>
        public static IDefaultCaseClauseOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance == null ? default : IsInstance(instance) ? new IDefaultCaseClauseOperationWrapper(instance) : throw new System.InvalidCastException(
                "Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.IDefaultCaseClauseOperation'");

        /// <summary>
        /// Type test through CanWrap on WrappedType, using this struct's cache.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// The up-cast calls ICaseClauseOperationWrapper.From on the same operation, so the base
        /// wrapper's IsInstance check runs again. A default wrapper converts to a default base
        /// wrapper because From(null) returns default.
        /// </summary>
        public static implicit operator ObteLin.ShimLayer.ICaseClauseOperationWrapper(IDefaultCaseClauseOperationWrapper up) => ObteLin.ShimLayer.ICaseClauseOperationWrapper.From(up.WrappedInstance);
        /// <summary>
        /// Explicit because it can fail: this struct's From throws InvalidCastException when
        /// IsInstance rejects the base wrapper's operation. A default base wrapper becomes a
        /// default wrapper here.
        /// </summary>
        public static explicit operator IDefaultCaseClauseOperationWrapper(ObteLin.ShimLayer.ICaseClauseOperationWrapper down) => IDefaultCaseClauseOperationWrapper.From(down.WrappedInstance);
    }
}
