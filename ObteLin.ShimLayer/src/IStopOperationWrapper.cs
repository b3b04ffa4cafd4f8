/*
 * Lets callers treat an IOperation as Roslyn's IStopOperation, looked up by full name when the
 * struct's statics initialize. From and FromOrDefault gate construction on IsInstance. A built
 * wrapper forwards the core IOperation properties straight to the interface and fetches the rest,
 * plus Accept, through delegates bound once to WrappedType. All instances share those delegates
 * and CanWrapCache. WrappedType must stay declared above the accessor fields because static
 * initializers run top to bottom.
 */
using System.Runtime.CompilerServices;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    [CompilerGenerated]
    public struct IStopOperationWrapper
        : IOperationWrapper, System.IEquatable<IStopOperationWrapper>
    {
        /// <summary>
        /// The only instance state. It is null for default(IStopOperationWrapper) and for
        /// From(null), and otherwise holds an operation that passed IsInstance.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private IStopOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;

        object ObteLin.ShimLayer.IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Mirrors the wrapped operation's hash so that equal wrappers, and a wrapper and its bare
        /// operation, share a hash. Null maps to 0.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// First compares against another IWrapper's WrappedInstance, then against obj itself. A
        /// wrapper therefore equals any wrapper type over the same operation, and the operation
        /// alone.
        /// </summary>
        public override bool Equals(object obj)
        {
            var wrapper = obj as ObteLin.ShimLayer.IWrapper;

            return (wrapper != null && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
                || object.Equals(this.wrappedInstance, obj);
        }

        public bool Equals(IStopOperationWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Unlike Equals(object), the operators take only IStopOperationWrapper operands. Two
        /// default wrappers are equal since both wrap null.
        /// </summary>
        public static bool operator == (IStopOperationWrapper left, IStopOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator != (IStopOperationWrapper left, IStopOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

#pragma warning disable S103  // Lines should not be too long
#pragma warning disable S1067 // Expressions should not be too complex

        /// <summary>
        /// Direct interface calls, so a wrapper over null throws NullReferenceException here.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue =>
            wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind =>
            wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax =>
            wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type =>
            wrappedInstance.Type;

#pragma warning restore S1067 // Expressions should not be too complex
#pragma warning restore S103  // Lines should not be too long

#pragma warning disable S103  // Lines should not be too long
#pragma warning disable S1067 // Expressions should not be too complex
        /// <summary>
        /// The Obsolete attribute makes every use of Children produce a compile-time warning.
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
#pragma warning restore S1067 // Expressions should not be too complex
#pragma warning restore S103  // Lines should not be too long

        /// <summary>
        /// Invokes the wrapped object's Accept through a delegate that CreateMethod built, passing
        /// the raw operation and the visitor wrapper.
        /// </summary>
        public void Accept(ObteLin.ShimLayer.OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Checks IsInstance before calling From, so a non-matching operation gives null instead of
        /// an InvalidCastException.
        /// </summary>
        public static IStopOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance)
                ? (ObteLin.ShimLayer.IStopOperationWrapper?)From(instance)
                : null;

        /// <summary>
        /// null returns a default wrapper. A matching operation is wrapped. Anything else throws
        /// InvalidCastException naming the operation's runtime type and WrappedTypeName.
        /// </summary>
        public static IStopOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance == null)
            {
                return default(IStopOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new IStopOperationWrapper(instance);
            }
            else
            {
                throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{WrappedTypeName}'");
            }
        }

        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        private const string WrappedTypeName = "Microsoft.CodeAnalysis.Operations.IStopOperation";

        /// <summary>
        /// Resolved by name through TypeRegister.LatestType as the statics initialize. The accessor
        /// fields below read it, so it must stay above them.
        /// </summary>
        private static readonly System.Type WrappedType =
            ObteLin.ShimLayer.Common.TypeRegister.LatestType(WrappedTypeName, null);

        /// <summary>
        /// One dictionary per wrapper struct, passed to CanWrap on every IsInstance call.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache =
            new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();

#pragma warning disable S103 // Lines should not be too long

        /// <summary>
        /// Each accessor is bound by a string member name against WrappedType, once, at type
        /// initialization.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept");

#pragma warning restore S103
    }
}
