/*
 * Exposes a Roslyn operation whose runtime type implements the unary operation interface named by
 * WrappedTypeName. Its members are read through delegates that AccessorFactory binds by name when
 * the struct type is first initialized. From and FromOrDefault admit only operations that
 * IsInstance accepts, and From also maps null to a default wrapper. ConstantValue, Kind, Syntax
 * and Type are taken straight from IOperation. Equality and hashing use only the wrapped instance,
 * and unlike the member reference wrappers this one declares no conversion operators.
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
    public readonly struct IUnaryOperationWrapper : IOperationWrapper, IEquatable<IUnaryOperationWrapper>
    {
        /// <summary>
        /// Null in a default wrapper or one produced by From(null). Direct members such as Syntax
        /// or Type then throw NullReferenceException, while GetHashCode and the equality members
        /// still work.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        /// <summary>
        /// Static field initializers run in declaration order, so this field has to precede every
        /// accessor that hands WrappedType to AccessorFactory. The const WrappedTypeName declared
        /// at the end is already usable here.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType(WrappedTypeName);
        /// <summary>
        /// Passed to CanWrap from IsInstance. Being static in this struct, it is shared by all
        /// threads and instances of this wrapper only.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();

        /// <summary>
        /// Every accessor is created once per wrapper type. nameof keeps the bound member name
        /// identical to the wrapper property's name, so a rename here rebinds to a different
        /// member.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, nameof(Children));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol> ConstrainedToTypeAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol>>(WrappedType, nameof(ConstrainedToType));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsCheckedAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, nameof(IsChecked));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, nameof(IsImplicit));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsLiftedAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, nameof(IsLifted));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, nameof(Language));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> OperandAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, nameof(Operand));

        /// <summary>
        /// OperatorKind is typed with the unqualified UnaryOperatorKind visible in this namespace
        /// or its usings, not a Microsoft.CodeAnalysis type name as the neighbouring accessors are.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, UnaryOperatorKind> OperatorKindAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, UnaryOperatorKind>>(WrappedType, nameof(OperatorKind));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IMethodSymbol> OperatorMethodAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IMethodSymbol>>(WrappedType, nameof(OperatorMethod));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, nameof(Parent));

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, nameof(SemanticModel));

        /// <summary>
        /// Built with CreateMethod, and takes the shim's OperationVisitorWrapper as the visitor
        /// argument.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, nameof(Accept));

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        private IUnaryOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        /// <summary>
        /// These four are members of IOperation itself, so no accessor is involved in reading them.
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

        public bool IsChecked =>
            IsCheckedAccessor(wrappedInstance);

        public bool IsImplicit =>
            IsImplicitAccessor(wrappedInstance);

        public bool IsLifted =>
            IsLiftedAccessor(wrappedInstance);

        public string Language =>
            LanguageAccessor(wrappedInstance);

        /// <summary>
        /// Comes from the accessor on each read, and nothing is cached in the wrapper.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation Operand =>
            OperandAccessor(wrappedInstance);

        public UnaryOperatorKind OperatorKind =>
            OperatorKindAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IMethodSymbol OperatorMethod =>
            OperatorMethodAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Parent =>
            ParentAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel =>
            SemanticModelAccessor(wrappedInstance);

        /// <summary>
        /// A default wrapper hashes to 0, and any other wrapper uses its operation's hash, keeping
        /// it aligned with the instance-only Equals.
        /// </summary>
        public override int GetHashCode() =>
             wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// &amp;&amp; is evaluated before ||, so this returns true for any IWrapper wrapping an
        /// equal instance, or for the bare operation itself. For example, a wrapper around
        /// operation U equals U directly.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance) || object.Equals(wrappedInstance, obj);

        public bool Equals(IUnaryOperationWrapper other) =>
            object.Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Both operators rely on object.Equals over the wrapped instances, so two default wrappers
        /// are equal.
        /// </summary>
        public static bool operator ==(IUnaryOperationWrapper left, IUnaryOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IUnaryOperationWrapper left, IUnaryOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Returns null instead of throwing when IsInstance says no, and otherwise wraps the
        /// operation through From.
        /// </summary>
        public static IUnaryOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : null;

        /// <summary>
        /// Null gives a default wrapper. A non-null operation rejected by IsInstance throws
        /// InvalidCastException, naming its runtime type and the expected interface.
        /// </summary>
        public static IUnaryOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance is null ? default(IUnaryOperationWrapper)
            : IsInstance(instance) ? new IUnaryOperationWrapper(instance)
            : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{WrappedTypeName}'");

        /// <summary>
        /// Relies on the CanWrap extension with WrappedType and this wrapper's CanWrapCache, and
        /// both factory methods use the result.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// This name feeds TypeRegister.LatestType and also appears in From's exception message.
        /// </summary>
        private const string WrappedTypeName = "Microsoft.CodeAnalysis.Operations.IUnaryOperation";
    }
}
