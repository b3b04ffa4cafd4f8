/*
 * Exposes a Roslyn operation whose runtime type implements the property reference interface named
 * by WrappedTypeName. It reaches the operation's members through delegates that AccessorFactory
 * binds by member name the first time the struct type is initialized. Wrapping goes through From
 * or FromOrDefault, both of which consult IsInstance, so a non-default wrapper always holds an
 * operation that passed that check. Arguments come back already typed as argument wrappers.
 * Equality depends only on the wrapped instance, and conversions connect this wrapper to
 * IMemberReferenceOperationWrapper.
 */
#pragma warning disable S3218 // Inner class members should not shadow outer class "static" or type members

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct IPropertyReferenceOperationWrapper : IOperationWrapper, IEquatable<IPropertyReferenceOperationWrapper>
    {
        /// <summary>
        /// Null when the wrapper is default or was built by From(null). In that state the directly
        /// read members such as Kind throw NullReferenceException, whereas hashing and equality
        /// tolerate null.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        /// <summary>
        /// Must stay above the accessor fields, because static initializers run top to bottom and
        /// each accessor passes WrappedType to AccessorFactory. The const WrappedTypeName is
        /// available here despite its later position.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType(WrappedTypeName);
        /// <summary>
        /// Used only by IsInstance through CanWrap. The static field is shared across threads and
        /// every instance of this wrapper, but it is separate from the caches of other wrappers.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();

        /// <summary>
        /// The delegate's declared result uses IArgumentOperationWrapper elements, so callers of
        /// Arguments receive wrappers rather than raw IOperation values.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<IArgumentOperationWrapper>> ArgumentsAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<IArgumentOperationWrapper>>>(WrappedType, nameof(Arguments));

        /// <summary>
        /// nameof makes each looked-up member name follow the wrapper property's name, so renaming
        /// a property here changes the member bound on WrappedType.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, nameof(Children));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol> ConstrainedToTypeAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol>>(WrappedType, nameof(ConstrainedToType));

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

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IPropertySymbol> PropertyAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IPropertySymbol>>(WrappedType, nameof(Property));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, nameof(SemanticModel));

        /// <summary>
        /// Bound with CreateMethod rather than CreateProperty, and it takes the shim's
        /// OperationVisitorWrapper instead of a Roslyn visitor type.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, nameof(Accept));

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        private IPropertyReferenceOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        /// <summary>
        /// These four members are declared on IOperation, so they need no accessor and are read
        /// from the interface directly.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind => wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax => wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type => wrappedInstance.Type;

        /// <summary>
        /// Returns whatever the accessor builds from the wrapped operation, typed as an immutable
        /// array of argument wrappers.
        /// </summary>
        public ImmutableArray<IArgumentOperationWrapper> Arguments =>
            ArgumentsAccessor(wrappedInstance);

        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children =>
            ChildrenAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.ITypeSymbol ConstrainedToType =>
            ConstrainedToTypeAccessor(wrappedInstance);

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

        public Microsoft.CodeAnalysis.IPropertySymbol Property =>
            PropertyAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel =>
            SemanticModelAccessor(wrappedInstance);

        /// <summary>
        /// Returns 0 for a default wrapper and the wrapped operation's hash otherwise, which
        /// matches Equals comparing only wrapped instances.
        /// </summary>
        public override int GetHashCode() =>
             wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Because &amp;&amp; binds before ||, this matches either an IWrapper of any type around
        /// an equal instance or the raw operation itself. For example, a wrapper holding operation
        /// P equals P, and equals an IMemberReferenceOperationWrapper holding P.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance) || object.Equals(wrappedInstance, obj);

        public bool Equals(IPropertyReferenceOperationWrapper other) =>
            object.Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Compares wrapped instances with object.Equals, so two default wrappers are equal, and a
        /// default wrapper differs from any non-default one.
        /// </summary>
        public static bool operator ==(IPropertyReferenceOperationWrapper left, IPropertyReferenceOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IPropertyReferenceOperationWrapper left, IPropertyReferenceOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Widening passes the same underlying operation to IMemberReferenceOperationWrapper.From.
        /// </summary>
        public static implicit operator IMemberReferenceOperationWrapper(IPropertyReferenceOperationWrapper up) =>
            IMemberReferenceOperationWrapper.From(up.WrappedInstance);

        /// <summary>
        /// Narrowing calls From, so it throws InvalidCastException for a member reference that is
        /// not a property reference, and maps a default wrapper to a default wrapper.
        /// </summary>
        public static explicit operator IPropertyReferenceOperationWrapper(IMemberReferenceOperationWrapper down) =>
            From(down.WrappedInstance);

        /// <summary>
        /// Gives null rather than an exception when IsInstance rejects the operation. When
        /// IsInstance accepts it, From does the wrapping.
        /// </summary>
        public static IPropertyReferenceOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : null;

        /// <summary>
        /// Null input becomes a default wrapper. A non-null operation failing IsInstance throws,
        /// with its runtime type's full name and the target interface name in the message.
        /// </summary>
        public static IPropertyReferenceOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance is null ? default(IPropertyReferenceOperationWrapper)
            : IsInstance(instance) ? new IPropertyReferenceOperationWrapper(instance)
            : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{WrappedTypeName}'");

        /// <summary>
        /// Answers through the CanWrap extension, using WrappedType and this wrapper's
        /// CanWrapCache. From, FromOrDefault and the explicit conversion all rely on it.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Used by TypeRegister.LatestType to find the wrapped type, and quoted in From's exception
        /// text.
        /// </summary>
        private const string WrappedTypeName = "Microsoft.CodeAnalysis.Operations.IPropertyReferenceOperation";
    }
}
