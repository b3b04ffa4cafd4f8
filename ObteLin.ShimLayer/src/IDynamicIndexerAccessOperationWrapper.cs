/*
 * Wraps one Microsoft.CodeAnalysis IOperation that passes the type check for the name
 * Microsoft.CodeAnalysis.Operations.IDynamicIndexerAccessOperation, and exposes its members,
 * including Arguments and Operation. The type is looked up by name once during static setup.
 * Delegates for each member name are then built from it and shared by every wrapper of this
 * struct, together with a cache used by the type check. From and FromOrDefault are the only ways
 * to a populated wrapper; both call IsInstance first. Kind, Syntax, Type and ConstantValue bypass
 * the delegates and read the IOperation interface directly.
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
    public readonly struct IDynamicIndexerAccessOperationWrapper
        : IOperationWrapper, IEquatable<IDynamicIndexerAccessOperationWrapper>
    {
        #region Fields

        /// <summary>
        /// Must be initialized before the accessor fields below, which pass it to AccessorFactory;
        /// static initializers run top to bottom, so moving it lower would hand them an unset
        /// value.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IDynamicIndexerAccessOperation", null);
        /// <summary>
        /// One entry per runtime Type with a bool result; static, so one cache serves every wrapper
        /// of this struct and is passed to CanWrap by IsInstance.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

#pragma warning disable format // The format is wrong, because of multiple long lines with void types.

        /// <summary>
        /// Typed to return ImmutableArray of IOperation, matching the public Arguments property
        /// that calls it.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<Microsoft.CodeAnalysis.IOperation>> ArgumentsAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Arguments");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        /// <summary>
        /// Delegate for the member named Operation, returned as a plain IOperation.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> OperationAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Operation");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// Built once from WrappedType like the property accessors; Accept forwards through it.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
#pragma warning restore format

        /// <summary>
        /// Sole instance field. It stays null in a default wrapper, such as the one From(null)
        /// returns.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Private, so a populated wrapper can only come from From after IsInstance has accepted
        /// the operation.
        /// </summary>
        private IDynamicIndexerAccessOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        #endregion Constructors

        #region Properties

        public Microsoft.CodeAnalysis.IOperation WrappedInstance =>
            wrappedInstance;

        /// <summary>
        /// Explicit IWrapper implementation returning object; the Equals(object) override of any
        /// wrapper reads it when comparing.
        /// </summary>
        object IWrapper.WrappedInstance =>
            wrappedInstance;

        #endregion Properties

        #region Methods

        /// <summary>
        /// 0 for a default wrapper, otherwise the wrapped operation's hash, so equal wrappers hash
        /// alike.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Wrapper around X equals X itself and also any IWrapper whose WrappedInstance is X; the
        /// first branch handles wrappers, the second handles raw operations. Two nulls count as
        /// equal.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) || Equals(wrappedInstance, obj);

        public bool Equals(IDynamicIndexerAccessOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Static object.Equals on the wrapped fields, so two default wrappers are equal and a
        /// default one differs from any populated one.
        /// </summary>
        public static bool operator ==(IDynamicIndexerAccessOperationWrapper left, IDynamicIndexerAccessOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IDynamicIndexerAccessOperationWrapper left, IDynamicIndexerAccessOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Reads the interface member on wrappedInstance directly, so a default wrapper throws
        /// NullReferenceException here.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue =>
            wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind =>
            wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax =>
            wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type =>
            wrappedInstance.Type;

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation> Arguments =>
            ArgumentsAccessor(wrappedInstance);

        /// <summary>
        /// Compile-time warning only; the value still comes from the Children delegate.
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
        /// Forwards the visitor unchanged to the wrapped operation's Accept through the prebuilt
        /// delegate.
        /// </summary>
        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Null when IsInstance says no; otherwise From builds the wrapper, after checking the type
        /// once more.
        /// </summary>
        public static IDynamicIndexerAccessOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance)
                ? From(instance)
                : (IDynamicIndexerAccessOperationWrapper?)null;

        /// <summary>
        /// Null gives the default wrapper, an accepted operation gives a populated one, and any
        /// other operation throws InvalidCastException with its runtime type name.
        /// </summary>
        public static IDynamicIndexerAccessOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance == null ? default : IsInstance(instance) ? new IDynamicIndexerAccessOperationWrapper(instance)
                                    : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IDynamicIndexerAccessOperation'");

        /// <summary>
        /// Passes the operation and this struct's cache to the CanWrap extension on WrappedType.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        #endregion Methods
    }
}
