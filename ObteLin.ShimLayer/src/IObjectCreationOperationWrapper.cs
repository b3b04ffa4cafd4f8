/*
 * Wraps a Roslyn IOperation that implements the object-creation operation interface, whose type is
 * found by name at type initialization. Properties that are not plain IOperation members call
 * static delegates built from WrappedType and a member name. These expose the constructor symbol,
 * the arguments as an immutable array of argument wrappers, and the initializer as an
 * object-or-collection initializer wrapper. A node is wrapped only after IsInstance accepts it in
 * From or FromOrDefault. Two wrappers compare equal exactly when they hold the same node, and a
 * null node maps to the default value.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public struct IObjectCreationOperationWrapper : IOperationWrapper, System.IEquatable<IObjectCreationOperationWrapper>
    {
        /// <summary>
        /// Null for default(IObjectCreationOperationWrapper) and for the result of From(null); the
        /// properties below give that null to IOperation or to an accessor.
        /// </summary>
        private readonly IOperation wrappedInstance;

        /// <summary>
        /// Kept private so that From, with its IsInstance check, is the only way to wrap a node.
        /// </summary>
        private IObjectCreationOperationWrapper(IOperation wrappedInstance) => this.wrappedInstance = wrappedInstance;

        public IOperation WrappedInstance => this.wrappedInstance;

        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Returns 0 for a null node, consistent with two default wrappers being equal.
        /// </summary>
        public override int GetHashCode() =>
            this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// With &amp;&amp; ahead of ||, this matches any IWrapper holding the same node, or the
        /// node passed in directly. For example, a wrapper around op compared to op is true, and a
        /// default wrapper compared to null is true.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && System.Object.Equals(this.wrappedInstance, wrapper.WrappedInstance) ||  System.Object.Equals(this.wrappedInstance, obj);

        public bool Equals(IObjectCreationOperationWrapper other) =>
            System.Object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IObjectCreationOperationWrapper left, IObjectCreationOperationWrapper right) =>
            System.Object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IObjectCreationOperationWrapper left, IObjectCreationOperationWrapper right) =>
            !System.Object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Direct IOperation reads like this one throw NullReferenceException on a default wrapper,
        /// since no accessor is involved.
        /// </summary>
        public Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;

        public OperationKind Kind => this.wrappedInstance.Kind;

        public SyntaxNode Syntax => this.wrappedInstance.Syntax;

        public ITypeSymbol Type => this.wrappedInstance.Type;

        /// <summary>
        /// The accessor hands back an immutable array already typed as argument wrappers, so
        /// callers do not wrap each argument themselves.
        /// </summary>
        public ImmutableArray<IArgumentOperationWrapper> Arguments => ArgumentsAccessor(this.wrappedInstance);

        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<IOperation> Children => ChildrenAccessor(this.wrappedInstance);

        /// <summary>
        /// Read on every access through ConstructorAccessor; the symbol is not kept in the struct.
        /// </summary>
        public IMethodSymbol Constructor => ConstructorAccessor(this.wrappedInstance);

        public IObjectOrCollectionInitializerOperationWrapper Initializer => InitializerAccessor(this.wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(this.wrappedInstance);

        public string Language => LanguageAccessor(this.wrappedInstance);

        public IOperation Parent => ParentAccessor(this.wrappedInstance);

        public SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);

        /// <summary>
        /// Declared before the accessors on purpose: static field initializers run in source order,
        /// and each accessor reads WrappedType as it is created.
        /// </summary>
        private static readonly System.Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IObjectCreationOperation");

        /// <summary>
        /// One cache per wrapper struct, keyed by runtime type and passed to CanWrap. A concurrent
        /// dictionary lets calls on several threads use it together.
        /// </summary>
        private static readonly ConcurrentDictionary<System.Type, bool> CanWrapCache = new ConcurrentDictionary<System.Type, bool>();

        /// <summary>
        /// Each accessor is created once for the struct from WrappedType plus a member name, and is
        /// then shared by all instances.
        /// </summary>
        private static readonly System.Func<IOperation, ImmutableArray<IArgumentOperationWrapper>> ArgumentsAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<ObteLin.ShimLayer.IArgumentOperationWrapper>>>(WrappedType, "Arguments");
        private static readonly System.Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly System.Func<IOperation, IMethodSymbol> ConstructorAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IMethodSymbol>>(WrappedType, "Constructor");
        private static readonly System.Func<IOperation, IObjectOrCollectionInitializerOperationWrapper> InitializerAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.IObjectOrCollectionInitializerOperationWrapper>>(WrappedType, "Initializer");
        private static readonly System.Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Boolean>>(WrappedType, "IsImplicit");
        private static readonly System.Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.String>>(WrappedType, "Language");
        private static readonly System.Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly System.Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Created with CreateMethod rather than CreateProperty, as an action taking the node and
        /// the visitor wrapper.
        /// </summary>
        private static readonly System.Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept");

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(this.wrappedInstance, visitor);

        /// <summary>
        /// Null comes back when IsInstance rejects; an accepted node passes through From, which
        /// calls IsInstance again.
        /// </summary>
        public static IObjectCreationOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? IObjectCreationOperationWrapper.From(instance) : null;

        /// <summary>
        /// A null node is not an error here and yields the default wrapper. Only a non-null node
        /// that IsInstance refuses reaches the throwing arm, whose message includes that node's
        /// runtime type name.
        /// </summary>
        public static IObjectCreationOperationWrapper From(IOperation instance) =>
            instance switch
            {
                null =>
                    default(IObjectCreationOperationWrapper),
                _ when IsInstance(instance) =>
                    new IObjectCreationOperationWrapper(instance),
                _ =>
                    throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IObjectCreationOperation'")
            };

        /// <summary>
        /// From and FromOrDefault both depend on this; it forwards the target type, this struct's
        /// cache and the node to CanWrap.
        /// </summary>
        public static bool IsInstance(IOperation instance) =>
            TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);
    }
}
