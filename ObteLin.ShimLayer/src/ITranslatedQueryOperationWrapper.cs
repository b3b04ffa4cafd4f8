/*
 * Wraps one Microsoft.CodeAnalysis IOperation that passes the type check for the name
 * Microsoft.CodeAnalysis.Operations.ITranslatedQueryOperation, and exposes that operation's
 * members, including Operation. The type is resolved by name once at static setup, and one
 * delegate per member name is built from it. Every wrapper of this struct shares those delegates
 * and a type-check cache. Instances come from From or FromOrDefault, which call IsInstance before
 * the private constructor stores the operation. Kind, Syntax, Type and ConstantValue read the
 * IOperation interface directly.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using ObteLin.ShimLayer.Common;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct ITranslatedQueryOperationWrapper
        : IOperationWrapper, IEquatable<ITranslatedQueryOperationWrapper>
    {
        #region Fields

        /// <summary>
        /// The accessor fields below pass this to AccessorFactory, and static initializers run in
        /// textual order, so it must remain above them.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ITranslatedQueryOperation", null);
        /// <summary>
        /// Static map from runtime Type to bool, shared by every wrapper of this struct and given
        /// to CanWrap by IsInstance.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

#pragma warning disable format // The format is wrong, because of multiple long lines with void types.

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        /// <summary>
        /// Delegate for the member named Operation, returned as IOperation.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> OperationAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Operation");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// Built once from WrappedType; Accept forwards through it.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
#pragma warning restore format

        /// <summary>
        /// Sole instance state; null in a default wrapper such as From(null) returns.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Private, so only From creates populated wrappers, and only after IsInstance accepts the
        /// operation.
        /// </summary>
        private ITranslatedQueryOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        #endregion Constructors

        #region Properties

        public Microsoft.CodeAnalysis.IOperation WrappedInstance =>
            wrappedInstance;

        /// <summary>
        /// Explicit IWrapper member returning object, read by Equals(object) on the other wrapper.
        /// </summary>
        object IWrapper.WrappedInstance =>
            wrappedInstance;

        #endregion Properties

        #region Methods

        /// <summary>
        /// 0 for a default wrapper, otherwise the wrapped operation's hash, matching how Equals
        /// compares.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// A wrapper around X equals X and equals any IWrapper whose WrappedInstance is X; static
        /// object.Equals treats two nulls as equal.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) || Equals(wrappedInstance, obj);

        public bool Equals(ITranslatedQueryOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Static object.Equals on the wrapped fields, so two default wrappers are equal.
        /// </summary>
        public static bool operator ==(ITranslatedQueryOperationWrapper left, ITranslatedQueryOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ITranslatedQueryOperationWrapper left, ITranslatedQueryOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Dereferences wrappedInstance directly and throws NullReferenceException on a default
        /// wrapper.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue =>
            wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind =>
            wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax =>
            wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type =>
            wrappedInstance.Type;

        /// <summary>
        /// Warns callers at compile time only; the value still comes from the Children delegate.
        /// </summary>
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children =>
            ChildrenAccessor(wrappedInstance);

        public bool IsImplicit =>
            IsImplicitAccessor(wrappedInstance);

        public string Language =>
            LanguageAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Operation =>
            OperationAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Parent =>
            ParentAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel =>
            SemanticModelAccessor(wrappedInstance);

        /// <summary>
        /// Hands the visitor unchanged to the wrapped operation's Accept through the prebuilt
        /// delegate.
        /// </summary>
        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Null when IsInstance rejects the operation; otherwise From, which checks the type again.
        /// </summary>
        public static ITranslatedQueryOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance)
                ? From(instance)
                : (ITranslatedQueryOperationWrapper?)null;

        /// <summary>
        /// Null yields the default wrapper, an accepted operation yields a populated one, and
        /// anything else throws InvalidCastException naming its runtime type.
        /// </summary>
        public static ITranslatedQueryOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance == null ? default : IsInstance(instance) ? new ITranslatedQueryOperationWrapper(instance)
                                    : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.ITranslatedQueryOperation'");

        /// <summary>
        /// Forwards the operation and this struct's cache to the CanWrap extension on WrappedType.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        #endregion Methods
    }
}
