/*
 * Gives access to a variable-declarator IOperation, including its Symbol, Initializer and
 * IgnoredArguments, through a struct. Its members are read by delegates built once from a type
 * found by name. From and FromOrDefault decide with IsInstance and a per-struct cache whether an
 * operation may be wrapped, then keep it. Each property afterwards reads the stored operation
 * directly or calls a prebuilt accessor. Initializer comes back already wrapped as
 * IVariableInitializerOperationWrapper, and equality follows the stored operation.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public struct IVariableDeclaratorOperationWrapper : IOperationWrapper, IEquatable<IVariableDeclaratorOperationWrapper>
    {
        /// <summary>
        /// Declared before the accessors because their static initializers pass WrappedType along,
        /// and static fields are set in textual order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IVariableDeclaratorOperation");
        /// <summary>
        /// Caches the CanWrap answer per concrete runtime type for this wrapper only.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<Microsoft.CodeAnalysis.IOperation>> IgnoredArgumentsAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "IgnoredArguments");
        /// <summary>
        /// Unlike the other accessors, the generic result here is a wrapper struct, so callers get
        /// an IVariableInitializerOperationWrapper rather than a raw IOperation.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IVariableInitializerOperationWrapper> InitializerAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IVariableInitializerOperationWrapper>>(WrappedType, "Initializer");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILocalSymbol> SymbolAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILocalSymbol>>(WrappedType, "Symbol");
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        /// <summary>
        /// Null in a default wrapper, for example the one From returns for a null operation.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private IVariableDeclaratorOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;
        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Hash follows the held operation, matching Equals; 0 for a default wrapper.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// Equal to any IWrapper around an equal operation, or to the bare operation it holds.
        /// </summary>
        public override bool Equals(object obj) => (obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance)) || Equals(this.wrappedInstance, obj);
        public bool Equals(IVariableDeclaratorOperationWrapper other) => Equals(this.wrappedInstance, other.wrappedInstance);
        public static bool operator ==(IVariableDeclaratorOperationWrapper left, IVariableDeclaratorOperationWrapper right) => Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(IVariableDeclaratorOperationWrapper left, IVariableDeclaratorOperationWrapper right) => !Equals(left.wrappedInstance, right.wrappedInstance);
        /// <summary>
        /// Read straight from the held operation, not through accessors, so a default wrapper
        /// cannot supply them.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;
        public Microsoft.CodeAnalysis.OperationKind Kind => this.wrappedInstance.Kind;
        public Microsoft.CodeAnalysis.SyntaxNode Syntax => this.wrappedInstance.Syntax;
        public Microsoft.CodeAnalysis.ITypeSymbol Type => this.wrappedInstance.Type;
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")] public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(this.WrappedInstance);
        public ImmutableArray<Microsoft.CodeAnalysis.IOperation> IgnoredArguments => IgnoredArgumentsAccessor(this.WrappedInstance);
        public IVariableInitializerOperationWrapper Initializer => InitializerAccessor(this.WrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(this.WrappedInstance);
        public string Language => LanguageAccessor(this.WrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(this.WrappedInstance);
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(this.WrappedInstance);
        /// <summary>
        /// Fetched anew from the wrapped operation each time, since the struct stores only that
        /// operation.
        /// </summary>
        public Microsoft.CodeAnalysis.ILocalSymbol Symbol => SymbolAccessor(this.WrappedInstance);
        /// <summary>
        /// Hands the visitor to the operation's Accept through the method accessor.
        /// </summary>
        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(this.WrappedInstance, visitor);

        /// <summary>
        /// Yields null when IsInstance rejects the operation, instead of the exception From would
        /// throw.
        /// </summary>
        public static IVariableDeclaratorOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) => IsInstance(instance) ? new IVariableDeclaratorOperationWrapper?(From(instance)) : null;

        /// <summary>
        /// A null input gives a default wrapper and a matching operation is wrapped; any other
        /// operation throws InvalidCastException naming its runtime type.
        /// </summary>
        public static IVariableDeclaratorOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) => instance == null ? default : IsInstance(instance) ? new IVariableDeclaratorOperationWrapper(instance) : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IVariableDeclaratorOperation'");

        /// <summary>
        /// Uses the CanWrap extension on WrappedType with this struct's own cache.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);
    }
}
