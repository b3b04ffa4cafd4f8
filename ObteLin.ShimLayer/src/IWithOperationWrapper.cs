/*
 * Exposes a Roslyn with-expression operation, such as r with { X = 1 }, through a struct whose
 * extra members are read by delegates bound by name to the wrapped interface type. From and
 * FromOrDefault are the only ways to build one, and both require IsInstance to accept the
 * operation first. The Initializer member is returned as another wrapper struct rather than as a
 * raw operation.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace ObteLin.ShimLayer
{
    public struct IWithOperationWrapper : IOperationWrapper, IEquatable<IWithOperationWrapper>
    {
        /// <summary>
        /// Declared before the accessors because static field initializers run top to bottom and
        /// each accessor reads this field.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IWithOperation");
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        /// <summary>
        /// CloneMethod is returned as an IMethodSymbol.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IMethodSymbol> CloneMethodAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IMethodSymbol>>(WrappedType, "CloneMethod");
        /// <summary>
        /// The delegate is typed to return IObjectOrCollectionInitializerOperationWrapper, so
        /// Initializer hands back a wrapper, not a raw IOperation.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IObjectOrCollectionInitializerOperationWrapper> InitializerAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IObjectOrCollectionInitializerOperationWrapper>>(WrappedType, "Initializer");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        /// <summary>
        /// Operand is returned as a raw IOperation, unwrapped.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> OperandAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Operand");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Accept is bound with CreateMethod as an Action, since it returns nothing.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private IWithOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// A default wrapper hashes to 0; otherwise the hash is that of the wrapped operation,
        /// consistent with Equals(object).
        /// </summary>
        public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Uses static object.Equals, so two null-holding wrappers are equal, and a wrapper equals
        /// both any IWrapper around the same operation and the operation itself.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance))
            || Equals(wrappedInstance, obj);

        public bool Equals(IWithOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IWithOperationWrapper left, IWithOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IWithOperationWrapper left, IWithOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Read directly off IOperation, so on a default wrapper these throw
        /// NullReferenceException.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;
        public OperationKind Kind => wrappedInstance.Kind;
        public SyntaxNode Syntax => wrappedInstance.Syntax;
        public ITypeSymbol Type => wrappedInstance.Type;
        #pragma warning disable CS0618
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        #pragma warning restore CS0618
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);
        public IMethodSymbol CloneMethod => CloneMethodAccessor(wrappedInstance);
        public IObjectOrCollectionInitializerOperationWrapper Initializer => InitializerAccessor(wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
        public string Language => LanguageAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Operand => OperandAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(wrappedInstance);
        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);
        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Returns a null Nullable instead of throwing; From then repeats the IsInstance check.
        /// </summary>
        public static IWithOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : default(IWithOperationWrapper?);

        /// <summary>
        /// Returns a default wrapper for null, and throws InvalidCastException naming the runtime
        /// type when the operation is not a with-operation.
        /// </summary>
        public static IWithOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance == null)
            {
                return default;
            }
            return IsInstance(instance)
                ? new IWithOperationWrapper(instance)
                : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IWithOperation'");
        }

        /// <summary>
        /// Passes this struct's cache and the instance to CanWrap on WrappedType.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}
