/*
 * Wraps a Roslyn case-clause operation in a read-only struct so callers can use that interface's
 * members through delegates bound at run time, not through a compile-time reference to it. The
 * interface is looked up by name through TypeRegister.LatestType when the struct's statics
 * initialise. Each member that IOperation itself lacks is read through a delegate AccessorFactory
 * builds against that type. The constructor is private, so outside code gets a non-default wrapper
 * only through From or FromOrDefault, and both check the operation with IsInstance first. Equality
 * and hashing depend only on the wrapped operation.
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
    public readonly struct ICaseClauseOperationWrapper : IOperationWrapper, System.IEquatable<ICaseClauseOperationWrapper>
    {
        /// <summary>
        /// Resolved once, because a static readonly initialiser runs once per type. Every accessor
        /// below and IsInstance are built against this Type, so they all share whatever it resolves
        /// to.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType(@"Microsoft.CodeAnalysis.Operations.ICaseClauseOperation", null);
        /// <summary>
        /// Cache passed to CanWrap in IsInstance, keyed by runtime Type with a bool result. Each
        /// wrapper struct declares its own static field, so this cache is not shared with the other
        /// wrappers.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Each accessor is created once from a member name on WrappedType and later invoked with
        /// the raw IOperation as its first argument. CaseKind comes back as the shim's own CaseKind
        /// enum.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.CaseKind> CaseKindAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.CaseKind>>(WrappedType, "CaseKind");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> LabelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "Label");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Accept is bound the same way, and the visitor is passed as the delegate's second
        /// argument.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", System.Array.Empty<System.Type>());

        /// <summary>
        /// Null in a default-constructed wrapper and in the result of From(null). Every instance
        /// member reads through this field.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private ICaseClauseOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Hashes only the wrapped operation, matching Equals, so a default wrapper hashes to 0.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// True when obj is any IWrapper holding the same operation, even a wrapper of another
        /// interface, or when obj is the raw operation itself. Example: for a wrapper around op,
        /// Equals(op) is true. For a default wrapper, Equals(null) is true because static
        /// object.Equals(null, null) returns true.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper other && Equals(wrappedInstance, other.WrappedInstance)) || Equals(wrappedInstance, obj);

        public bool Equals(ICaseClauseOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Uses static object.Equals on the wrapped operations, so two default wrappers compare
        /// equal.
        /// </summary>
        public static bool operator ==(ICaseClauseOperationWrapper left, ICaseClauseOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ICaseClauseOperationWrapper left, ICaseClauseOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// These four members read straight through the base IOperation interface. On a default
        /// wrapper the null field makes them throw NullReferenceException, while null handling for
        /// the accessor-backed members below rests on AccessorFactory.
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
        /// Runs IsInstance before From, so an operation of another kind yields null instead of the
        /// InvalidCastException that From would throw.
        /// </summary>
        public static System.Nullable<ICaseClauseOperationWrapper> FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : (System.Nullable<ICaseClauseOperationWrapper>)null;

        /// <summary>
        /// Three outcomes: null gives the default wrapper holding null, a matching operation is
        /// wrapped, and anything else throws InvalidCastException naming the operation's runtime
        /// type.
        /// </summary>
        public static ICaseClauseOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance == null ? default : IsInstance(instance) ? new ICaseClauseOperationWrapper(instance) : throw new System.InvalidCastException(
                "Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.ICaseClauseOperation'");

        /// <summary>
        /// Hands the type test to the CanWrap extension on WrappedType, together with this struct's
        /// cache.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}
