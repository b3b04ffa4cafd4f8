/*
 * Wraps one Microsoft.CodeAnalysis IOperation that passes the type check for the name
 * Microsoft.CodeAnalysis.Operations.IDelegateCreationOperation, and exposes that operation's
 * members. Static setup looks the type up by name once, then builds one delegate per member name
 * from it. All wrappers of this struct share those delegates and a type-check cache. Callers get
 * instances through From or FromOrDefault, which run IsInstance before the private constructor
 * stores the operation. Kind, Syntax, Type and ConstantValue are read straight through the
 * IOperation interface, while the other members go through the prebuilt delegates.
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
    public readonly struct IDelegateCreationOperationWrapper
        : IOperationWrapper, IEquatable<IDelegateCreationOperationWrapper>
    {
        #region Fields

        /// <summary>
        /// Static field initializers run in textual order, so this field must stay above every
        /// accessor field that passes WrappedType to AccessorFactory.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IDelegateCreationOperation", null);
        /// <summary>
        /// Holds a bool per runtime Type; being static, it is shared by every wrapper of this
        /// struct and handed to CanWrap on each IsInstance call.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

#pragma warning disable format // The format is wrong, because of multiple long lines with void types.

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> TargetAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Target");

        /// <summary>
        /// Built once, like the property accessors; Accept calls through it with the wrapped
        /// operation as the first argument.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
#pragma warning restore format

        /// <summary>
        /// The only instance state. It is null in a default wrapper, including the one From returns
        /// for a null operation.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Private, so outside code only gets a populated wrapper through From, after IsInstance
        /// has accepted the operation.
        /// </summary>
        private IDelegateCreationOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        #endregion Constructors

        #region Properties

        public Microsoft.CodeAnalysis.IOperation WrappedInstance =>
            wrappedInstance;

        /// <summary>
        /// Explicit IWrapper member typed as object; Equals(object) reads it from the other side
        /// when comparing wrapped operations.
        /// </summary>
        object IWrapper.WrappedInstance =>
            wrappedInstance;

        #endregion Properties

        #region Methods

        /// <summary>
        /// A default wrapper hashes to 0; otherwise the hash is the wrapped operation's own, which
        /// keeps it in line with Equals.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Matches either a wrapper around the same operation or the raw operation itself: a
        /// wrapper around X equals X and equals any IWrapper whose WrappedInstance is X. The static
        /// object.Equals counts two nulls as equal.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) || Equals(wrappedInstance, obj);

        public bool Equals(IDelegateCreationOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Uses static object.Equals, so two default wrappers compare equal.
        /// </summary>
        public static bool operator ==(IDelegateCreationOperationWrapper left, IDelegateCreationOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IDelegateCreationOperationWrapper left, IDelegateCreationOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Dereferences wrappedInstance directly, so on a default wrapper this throws
        /// NullReferenceException.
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
        /// The attribute only warns callers at compile time; the value still comes from the
        /// delegate built for Children.
        /// </summary>
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children =>
            ChildrenAccessor(wrappedInstance);

        public bool IsImplicit =>
            IsImplicitAccessor(wrappedInstance);

        public string Language =>
            LanguageAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Parent =>
            ParentAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel =>
            SemanticModelAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Target =>
            TargetAccessor(wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Returns null when IsInstance rejects the operation; otherwise it defers to From, which
        /// runs the type check a second time.
        /// </summary>
        public static IDelegateCreationOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance)
                ? From(instance)
                : (IDelegateCreationOperationWrapper?)null;

        /// <summary>
        /// Has three outcomes: a null operation gives the default wrapper, an accepted operation
        /// gives a populated wrapper, and anything else throws InvalidCastException naming the
        /// operation's runtime type.
        /// </summary>
        public static IDelegateCreationOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance == null ? default : IsInstance(instance) ? new IDelegateCreationOperationWrapper(instance)
                                    : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IDelegateCreationOperation'");

        /// <summary>
        /// Hands the type test to the CanWrap extension, along with this struct's own cache.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        #endregion Methods
    }
}
