/*
 * Exposes a Roslyn operation whose runtime type implements the event reference interface named by
 * WrappedTypeName, reading its members through delegates bound by name when the struct type is
 * first initialized. From and FromOrDefault run IsInstance before wrapping, so a non-default
 * wrapper holds an operation that passed that check. ConstantValue, Kind, Syntax and Type are read
 * straight from IOperation, and every other member goes through a cached accessor. Equality and
 * hashing look only at the wrapped instance, and a pair of conversion operators links this wrapper
 * to IMemberReferenceOperationWrapper in both directions.
 */
#pragma warning disable S3218 // Inner class members should not shadow outer class "static" or type members

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct IEventReferenceOperationWrapper : IOperationWrapper, IEquatable<IEventReferenceOperationWrapper>
    {
        /// <summary>
        /// Null for default(IEventReferenceOperationWrapper) and for From(null). Members that
        /// dereference it directly, such as Kind or Syntax, then throw NullReferenceException,
        /// while GetHashCode and the equality members handle null.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        /// <summary>
        /// Static initializers run in textual order, so this field must stay above every accessor
        /// that passes WrappedType to AccessorFactory. WrappedTypeName can be used here even though
        /// it is declared at the end, because a const needs no runtime initialization.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType(WrappedTypeName);
        /// <summary>
        /// Passed to CanWrap by IsInstance. Because it is static per wrapper struct, every thread
        /// and instance of this wrapper shares it, but other wrapper types do not.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();

        /// <summary>
        /// Each accessor is built once per wrapper type. nameof ties the member looked up on
        /// WrappedType to this wrapper's own property name, so renaming a wrapper property changes
        /// which member gets bound.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, nameof(Children));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol> ConstrainedToTypeAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol>>(WrappedType, nameof(ConstrainedToType));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IEventSymbol> EventAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IEventSymbol>>(WrappedType, nameof(Event));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> InstanceAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, nameof(Instance));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, nameof(IsImplicit));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, nameof(Language));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ISymbol> MemberAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ISymbol>>(WrappedType, nameof(Member));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, nameof(Parent));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, nameof(SemanticModel));

        /// <summary>
        /// This one is bound as a method rather than a property, and takes the shim's
        /// OperationVisitorWrapper as its second argument.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, nameof(Accept));

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        private IEventReferenceOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        /// <summary>
        /// These four members belong to the IOperation interface itself, so they are called
        /// directly with no accessor.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind => wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax => wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type => wrappedInstance.Type;

        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children =>
            ChildrenAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.ITypeSymbol ConstrainedToType =>
            ConstrainedToTypeAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IEventSymbol Event =>
            EventAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Instance =>
            InstanceAccessor(wrappedInstance);

        public bool IsImplicit =>
            IsImplicitAccessor(wrappedInstance);

        public string Language =>
            LanguageAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.ISymbol Member =>
            MemberAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Parent =>
            ParentAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel =>
            SemanticModelAccessor(wrappedInstance);

        /// <summary>
        /// A default wrapper hashes to 0. Otherwise the wrapped operation's own hash is used, which
        /// stays consistent with Equals because that also compares only the wrapped instance.
        /// </summary>
        public override int GetHashCode() =>
             wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is true when obj is any IWrapper around an
        /// equal instance, or when obj itself equals the wrapped operation. For example, a wrapper
        /// around operation X equals X and equals any other wrapper type holding X.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance) || object.Equals(wrappedInstance, obj);

        public bool Equals(IEventReferenceOperationWrapper other) =>
            object.Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Two default wrappers compare equal, because object.Equals(null, null) is true.
        /// </summary>
        public static bool operator ==(IEventReferenceOperationWrapper left, IEventReferenceOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IEventReferenceOperationWrapper left, IEventReferenceOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Widening rewraps the same underlying operation through
        /// IMemberReferenceOperationWrapper.From.
        /// </summary>
        public static implicit operator IMemberReferenceOperationWrapper(IEventReferenceOperationWrapper up) =>
            IMemberReferenceOperationWrapper.From(up.WrappedInstance);

        /// <summary>
        /// Narrowing goes through From. A member reference whose operation fails IsInstance throws
        /// InvalidCastException, and a default wrapper becomes a default one here.
        /// </summary>
        public static explicit operator IEventReferenceOperationWrapper(IMemberReferenceOperationWrapper down) =>
            From(down.WrappedInstance);

        /// <summary>
        /// Returns null instead of throwing when IsInstance rejects the operation, and wraps it
        /// through From when IsInstance accepts it.
        /// </summary>
        public static IEventReferenceOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : null;

        /// <summary>
        /// A null operation yields a default wrapper rather than an exception. A non-null operation
        /// that fails IsInstance throws, and the message names both its runtime type and the
        /// expected interface.
        /// </summary>
        public static IEventReferenceOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance is null ? default(IEventReferenceOperationWrapper)
            : IsInstance(instance) ? new IEventReferenceOperationWrapper(instance)
            : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{WrappedTypeName}'");

        /// <summary>
        /// Delegates to the CanWrap extension with WrappedType and this wrapper's own CanWrapCache.
        /// Both From and FromOrDefault depend on this answer.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// The full interface name is resolved by TypeRegister.LatestType and is also quoted in
        /// From's exception message.
        /// </summary>
        private const string WrappedTypeName = "Microsoft.CodeAnalysis.Operations.IEventReferenceOperation";
    }
}
