/*
 * Gives typed access to a Roslyn IOperation that implements the array-creation operation
 * interface, which is reached only through its type name. That name is resolved once into
 * WrappedType. Static delegates are then bound to it per member, and instance properties forward
 * the wrapped node to them. DimensionSizes and Initializer come back as an immutable array of
 * operations and as the array-initializer wrapper. Nodes enter only through From or FromOrDefault,
 * which both check IsInstance first. Equality, hashing and the == and != operators all compare the
 * wrapped node and nothing else.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public struct IArrayCreationOperationWrapper : IOperationWrapper, System.IEquatable<IArrayCreationOperationWrapper>
    {
        /// <summary>
        /// Stays null in default(IArrayCreationOperationWrapper) and in the value From returns for
        /// a null node.
        /// </summary>
        private readonly IOperation wrappedInstance;

        /// <summary>
        /// Reachable only from From, so a constructed wrapper never holds a node that IsInstance
        /// has rejected.
        /// </summary>
        private IArrayCreationOperationWrapper(IOperation wrappedInstance) => this.wrappedInstance = wrappedInstance;

        public IOperation WrappedInstance => this.wrappedInstance;

        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Null hashes to 0, matching the equality below, under which two default wrappers compare
        /// equal.
        /// </summary>
        public override int GetHashCode() =>
            this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Parsed as (IWrapper with same node) || (same node as obj). So a wrapper equals another
        /// wrapper type around the same node, equals the raw node, and a default wrapper equals
        /// null.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && System.Object.Equals(this.wrappedInstance, wrapper.WrappedInstance) ||  System.Object.Equals(this.wrappedInstance, obj);

        public bool Equals(IArrayCreationOperationWrapper other) =>
            System.Object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IArrayCreationOperationWrapper left, IArrayCreationOperationWrapper right) =>
            System.Object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IArrayCreationOperationWrapper left, IArrayCreationOperationWrapper right) =>
            !System.Object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Read directly off IOperation rather than through an accessor, so a default wrapper
        /// throws NullReferenceException here.
        /// </summary>
        public Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;

        public OperationKind Kind => this.wrappedInstance.Kind;

        public SyntaxNode Syntax => this.wrappedInstance.Syntax;

        public ITypeSymbol Type => this.wrappedInstance.Type;

        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<IOperation> Children => ChildrenAccessor(this.wrappedInstance);

        /// <summary>
        /// Delegates to DimensionSizesAccessor on each read, returning whatever array the accessor
        /// yields for this node.
        /// </summary>
        public ImmutableArray<IOperation> DimensionSizes => DimensionSizesAccessor(this.wrappedInstance);

        public IArrayInitializerOperationWrapper Initializer => InitializerAccessor(this.wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(this.wrappedInstance);

        public string Language => LanguageAccessor(this.wrappedInstance);

        public IOperation Parent => ParentAccessor(this.wrappedInstance);

        public SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);

        /// <summary>
        /// Must be declared before the accessor fields: static initializers run top to bottom, and
        /// the accessors read WrappedType while they are built.
        /// </summary>
        private static readonly System.Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IArrayCreationOperation");

        /// <summary>
        /// Cache belonging to this struct alone, handed to CanWrap. It uses a concurrent type so
        /// that concurrent IsInstance calls may share it.
        /// </summary>
        private static readonly ConcurrentDictionary<System.Type, bool> CanWrapCache = new ConcurrentDictionary<System.Type, bool>();

        private static readonly System.Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        /// <summary>
        /// Each delegate is created once per struct from WrappedType and a member name, typed as
        /// IOperation in and the Roslyn or wrapper type out.
        /// </summary>
        private static readonly System.Func<IOperation, ImmutableArray<IOperation>> DimensionSizesAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "DimensionSizes");
        private static readonly System.Func<IOperation, IArrayInitializerOperationWrapper> InitializerAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.IArrayInitializerOperationWrapper>>(WrappedType, "Initializer");
        private static readonly System.Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Boolean>>(WrappedType, "IsImplicit");
        private static readonly System.Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.String>>(WrappedType, "Language");
        private static readonly System.Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly System.Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Unlike the property accessors, this is bound with CreateMethod and returns nothing.
        /// </summary>
        private static readonly System.Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept");

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(this.wrappedInstance, visitor);

        /// <summary>
        /// IsInstance gates the call, and From then repeats that check, so a rejected node yields
        /// null here instead of an exception.
        /// </summary>
        public static IArrayCreationOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? IArrayCreationOperationWrapper.From(instance) : null;

        /// <summary>
        /// Three cases in order: null gives a default wrapper, an accepted node is wrapped, and
        /// anything else throws InvalidCastException with the node's runtime type name.
        /// </summary>
        public static IArrayCreationOperationWrapper From(IOperation instance) =>
            instance switch
            {
                null =>
                    default(IArrayCreationOperationWrapper),
                _ when IsInstance(instance) =>
                    new IArrayCreationOperationWrapper(instance),
                _ =>
                    throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IArrayCreationOperation'")
            };

        /// <summary>
        /// Shared by From and FromOrDefault; CanWrap receives the target type, this struct's cache
        /// and the node.
        /// </summary>
        public static bool IsInstance(IOperation instance) =>
            TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);
    }
}
