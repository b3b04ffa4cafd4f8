/*
 * Exposes a Roslyn IOperation that implements the type-parameter object-creation operation
 * interface through a struct, locating that interface by its name string. Apart from the four
 * members read off IOperation directly, every property and Accept call goes through a static
 * delegate bound to the resolved type. That includes the object-or-collection initializer wrapper.
 * IsInstance, with a cache owned by this struct, decides which nodes From and FromOrDefault
 * accept. Equality and hashing depend only on the wrapped node.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public struct ITypeParameterObjectCreationOperationWrapper : IOperationWrapper, System.IEquatable<ITypeParameterObjectCreationOperationWrapper>
    {
        /// <summary>
        /// Null in the default value and after From(null); reads through such a wrapper hand that
        /// null on.
        /// </summary>
        private readonly IOperation wrappedInstance;

        /// <summary>
        /// Only From calls this, after IsInstance has returned true for the node.
        /// </summary>
        private ITypeParameterObjectCreationOperationWrapper(IOperation wrappedInstance) => this.wrappedInstance = wrappedInstance;

        public IOperation WrappedInstance => this.wrappedInstance;

        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Yields 0 when no node is wrapped, so default wrappers share a hash as they share
        /// equality.
        /// </summary>
        public override int GetHashCode() =>
            this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Because &amp;&amp; is evaluated before ||, this holds for any IWrapper with the same
        /// node or for the node itself, and a default wrapper equals null.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && System.Object.Equals(this.wrappedInstance, wrapper.WrappedInstance) ||  System.Object.Equals(this.wrappedInstance, obj);

        public bool Equals(ITypeParameterObjectCreationOperationWrapper other) =>
            System.Object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(ITypeParameterObjectCreationOperationWrapper left, ITypeParameterObjectCreationOperationWrapper right) =>
            System.Object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ITypeParameterObjectCreationOperationWrapper left, ITypeParameterObjectCreationOperationWrapper right) =>
            !System.Object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Read straight from IOperation, so it throws NullReferenceException when the wrapper is
        /// default.
        /// </summary>
        public Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;

        public OperationKind Kind => this.wrappedInstance.Kind;

        public SyntaxNode Syntax => this.wrappedInstance.Syntax;

        public ITypeSymbol Type => this.wrappedInstance.Type;

        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<IOperation> Children => ChildrenAccessor(this.wrappedInstance);

        /// <summary>
        /// Returned from InitializerAccessor on each read, already in wrapper form.
        /// </summary>
        public IObjectOrCollectionInitializerOperationWrapper Initializer => InitializerAccessor(this.wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(this.wrappedInstance);

        public string Language => LanguageAccessor(this.wrappedInstance);

        public IOperation Parent => ParentAccessor(this.wrappedInstance);

        public SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);

        /// <summary>
        /// Has to precede the accessor fields, because static initializers run in declaration order
        /// and each of them reads WrappedType.
        /// </summary>
        private static readonly System.Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ITypeParameterObjectCreationOperation");

        /// <summary>
        /// Keyed by runtime type and used only by this struct's IsInstance; its concurrent type
        /// lets it be read and filled from more than one thread.
        /// </summary>
        private static readonly ConcurrentDictionary<System.Type, bool> CanWrapCache = new ConcurrentDictionary<System.Type, bool>();

        /// <summary>
        /// Built once per struct from WrappedType and a member name, each accessor is then called
        /// with the wrapped node on every property read.
        /// </summary>
        private static readonly System.Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly System.Func<IOperation, IObjectOrCollectionInitializerOperationWrapper> InitializerAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.IObjectOrCollectionInitializerOperationWrapper>>(WrappedType, "Initializer");
        private static readonly System.Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Boolean>>(WrappedType, "IsImplicit");
        private static readonly System.Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.String>>(WrappedType, "Language");
        private static readonly System.Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly System.Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// The one method accessor, created with CreateMethod, which takes the node and the visitor
        /// wrapper and returns nothing.
        /// </summary>
        private static readonly System.Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept");

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(this.wrappedInstance, visitor);

        /// <summary>
        /// Gives null when the node is rejected; otherwise From runs IsInstance again and wraps the
        /// node.
        /// </summary>
        public static ITypeParameterObjectCreationOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? ITypeParameterObjectCreationOperationWrapper.From(instance) : null;

        /// <summary>
        /// In order: null becomes the default wrapper, an accepted node is wrapped, and any other
        /// node throws InvalidCastException naming its runtime type.
        /// </summary>
        public static ITypeParameterObjectCreationOperationWrapper From(IOperation instance) =>
            instance switch
            {
                null =>
                    default(ITypeParameterObjectCreationOperationWrapper),
                _ when IsInstance(instance) =>
                    new ITypeParameterObjectCreationOperationWrapper(instance),
                _ =>
                    throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.ITypeParameterObjectCreationOperation'")
            };

        /// <summary>
        /// Both entry points rely on this call, which hands the target type, the cache and the node
        /// to CanWrap.
        /// </summary>
        public static bool IsInstance(IOperation instance) =>
            TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);
    }
}
