/*
 * Presents a Roslyn IOperation that implements the anonymous-function operation interface as a
 * typed struct, reaching that interface by its name rather than by a compile-time reference. The
 * interface type is resolved once from a string. Each member other than the four read straight off
 * IOperation goes through a static delegate built against that type from a member name. Callers
 * test a node with IsInstance, or let From or FromOrDefault test it, and then read members.
 * Equality and hashing look only at the wrapped node.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public struct IAnonymousFunctionOperationWrapper : IOperationWrapper, System.IEquatable<IAnonymousFunctionOperationWrapper>
    {
        /// <summary>
        /// Null only in a default instance or in one returned by From(null); every member read then
        /// dereferences null or passes null to an accessor.
        /// </summary>
        private readonly IOperation wrappedInstance;

        /// <summary>
        /// Private, so a wrapper around a node is only created by From, after IsInstance has
        /// accepted that node.
        /// </summary>
        private IAnonymousFunctionOperationWrapper(IOperation wrappedInstance) => this.wrappedInstance = wrappedInstance;

        public IOperation WrappedInstance => this.wrappedInstance;

        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// A null wrapped instance hashes to 0, so default wrappers hash alike, matching the
        /// equality below under which any two default wrappers are equal.
        /// </summary>
        public override int GetHashCode() =>
            this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is true when obj is any IWrapper around the
        /// same node or is the node itself. For example, a wrapper around op equals op, and a
        /// default wrapper equals null.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && System.Object.Equals(this.wrappedInstance, wrapper.WrappedInstance) ||  System.Object.Equals(this.wrappedInstance, obj);

        public bool Equals(IAnonymousFunctionOperationWrapper other) =>
            System.Object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IAnonymousFunctionOperationWrapper left, IAnonymousFunctionOperationWrapper right) =>
            System.Object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IAnonymousFunctionOperationWrapper left, IAnonymousFunctionOperationWrapper right) =>
            !System.Object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// These four read IOperation members directly, so on a default wrapper they throw
        /// NullReferenceException.
        /// </summary>
        public Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;

        public OperationKind Kind => this.wrappedInstance.Kind;

        public SyntaxNode Syntax => this.wrappedInstance.Syntax;

        public ITypeSymbol Type => this.wrappedInstance.Type;

        /// <summary>
        /// Every delegate-backed property calls its accessor on each read; nothing is stored per
        /// wrapper instance.
        /// </summary>
        public IBlockOperationWrapper Body => BodyAccessor(this.wrappedInstance);

        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<IOperation> Children => ChildrenAccessor(this.wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(this.wrappedInstance);

        public string Language => LanguageAccessor(this.wrappedInstance);

        public IOperation Parent => ParentAccessor(this.wrappedInstance);

        public SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);

        public IMethodSymbol Symbol => SymbolAccessor(this.wrappedInstance);

        /// <summary>
        /// Static initializers run in textual order, so this must stay above the accessor fields
        /// that read WrappedType; placed below them, they would be built with null.
        /// </summary>
        private static readonly System.Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IAnonymousFunctionOperation");

        /// <summary>
        /// Passed to TypeExtensions.CanWrap and keyed by System.Type. It is a concurrent
        /// dictionary, so checks from several threads can share it.
        /// </summary>
        private static readonly ConcurrentDictionary<System.Type, bool> CanWrapCache = new ConcurrentDictionary<System.Type, bool>();

        /// <summary>
        /// Built once for this struct from WrappedType and the member name, taking an IOperation
        /// and returning the block wrapper type.
        /// </summary>
        private static readonly System.Func<IOperation, IBlockOperationWrapper> BodyAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.IBlockOperationWrapper>>(WrappedType, "Body");
        private static readonly System.Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly System.Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Boolean>>(WrappedType, "IsImplicit");
        private static readonly System.Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.String>>(WrappedType, "Language");
        private static readonly System.Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly System.Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly System.Func<IOperation, IMethodSymbol> SymbolAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IMethodSymbol>>(WrappedType, "Symbol");
        /// <summary>
        /// Bound as a method, not a property, with the visitor wrapper as its second argument.
        /// </summary>
        private static readonly System.Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept");

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(this.wrappedInstance, visitor);

        /// <summary>
        /// Returns null when IsInstance rejects the node; otherwise From runs IsInstance a second
        /// time before wrapping.
        /// </summary>
        public static IAnonymousFunctionOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? IAnonymousFunctionOperationWrapper.From(instance) : null;

        /// <summary>
        /// A null node gives a default wrapper instead of an exception. A non-null node that
        /// IsInstance rejects throws InvalidCastException naming its runtime type.
        /// </summary>
        public static IAnonymousFunctionOperationWrapper From(IOperation instance) =>
            instance switch
            {
                null =>
                    default(IAnonymousFunctionOperationWrapper),
                _ when IsInstance(instance) =>
                    new IAnonymousFunctionOperationWrapper(instance),
                _ =>
                    throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IAnonymousFunctionOperation'")
            };

        /// <summary>
        /// From and FromOrDefault both decide through this call, giving CanWrap this struct's own
        /// cache.
        /// </summary>
        public static bool IsInstance(IOperation instance) =>
            TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);
    }
}
