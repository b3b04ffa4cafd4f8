/*
 * Lets callers treat an IOperation as Roslyn's ILocalFunctionOperation, whose full name is kept as
 * a string and resolved when the struct's statics initialize. Construction goes through From or
 * FromOrDefault, both gated by IsInstance. After that, the core IOperation properties read the
 * interface directly, while the remaining properties and Accept call delegates that
 * AccessorFactory built once against WrappedType. Body and IgnoredBody come back as
 * IBlockOperationWrapper values rather than raw operations. Static initializers run in textual
 * order, so WrappedType has to precede the accessor fields that consume it.
 */
using System.Runtime.CompilerServices;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// A default instance wraps null. Only the private constructor, reached from From after a
    /// passing IsInstance check, stores a non-null operation.
    /// </summary>
    [CompilerGenerated]
    public struct ILocalFunctionOperationWrapper
        : IOperationWrapper, System.IEquatable<ILocalFunctionOperationWrapper>
    {
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private ILocalFunctionOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Explicit IWrapper view of the same reference. Equals(object) reads this from other
        /// wrappers, which is how wrappers of different struct types over one operation compare
        /// equal.
        /// </summary>
        object ObteLin.ShimLayer.IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Hashes as the wrapped operation does, keeping the hash consistent with Equals(object),
        /// which treats the bare operation as equal. A null wrapped instance gives 0.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Succeeds for any IWrapper over the same reference, or for the raw operation itself. For
        /// example, given op that passes IsInstance, From(op).Equals((object)op) is true.
        /// </summary>
        public override bool Equals(object obj)
        {
            var wrapper = obj as ObteLin.ShimLayer.IWrapper;

            return (wrapper != null && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
                || object.Equals(this.wrappedInstance, obj);
        }

        public bool Equals(ILocalFunctionOperationWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// The operators and Equals(ILocalFunctionOperationWrapper) compare only the wrapped
        /// references and accept just this wrapper type. Comparing with a raw operation needs
        /// Equals(object).
        /// </summary>
        public static bool operator == (ILocalFunctionOperationWrapper left, ILocalFunctionOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator != (ILocalFunctionOperationWrapper left, ILocalFunctionOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

#pragma warning disable S103  // Lines should not be too long
#pragma warning disable S1067 // Expressions should not be too complex

        /// <summary>
        /// These four pass straight through the IOperation interface. On a default wrapper the
        /// wrapped reference is null, so each throws NullReferenceException.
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

        /// <summary>
        /// Read through BodyAccessor, whose delegate type returns IBlockOperationWrapper, so
        /// callers get the typed block wrapper rather than a raw IOperation.
        /// </summary>
        public ShimLayer.IBlockOperationWrapper Body =>
            BodyAccessor(wrappedInstance);

#pragma warning disable S103  // Lines should not be too long
#pragma warning disable S1067 // Expressions should not be too complex
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children =>
            ChildrenAccessor(wrappedInstance);

        /// <summary>
        /// Fetched the same way as Body, but bound to the wrapped object's IgnoredBody property.
        /// </summary>
        public ShimLayer.IBlockOperationWrapper IgnoredBody =>
            IgnoredBodyAccessor(wrappedInstance);

        public bool IsImplicit =>
            IsImplicitAccessor(wrappedInstance);

        public string Language =>
            LanguageAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Parent =>
            ParentAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel =>
            SemanticModelAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IMethodSymbol Symbol =>
            SymbolAccessor(wrappedInstance);
#pragma warning restore S1067 // Expressions should not be too complex
#pragma warning restore S103  // Lines should not be too long

        public void Accept(ObteLin.ShimLayer.OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Yields null for an operation that fails IsInstance instead of letting From throw. A
        /// passing operation is wrapped and lifted into the nullable result.
        /// </summary>
        public static ILocalFunctionOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance)
                ? (ObteLin.ShimLayer.ILocalFunctionOperationWrapper?)From(instance)
                : null;

        /// <summary>
        /// null gives default(ILocalFunctionOperationWrapper), a matching operation is wrapped, and
        /// any other operation throws InvalidCastException with its runtime type name and
        /// WrappedTypeName.
        /// </summary>
        public static ILocalFunctionOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance == null)
            {
                return default(ILocalFunctionOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new ILocalFunctionOperationWrapper(instance);
            }
            else
            {
                throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{WrappedTypeName}'");
            }
        }

        /// <summary>
        /// Delegates the check to the CanWrap extension on WrappedType, sharing CanWrapCache across
        /// all calls.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        private const string WrappedTypeName = "Microsoft.CodeAnalysis.Operations.ILocalFunctionOperation";

        /// <summary>
        /// Assigned once, during static initialization, from the name above. Every accessor below
        /// is bound against it.
        /// </summary>
        private static readonly System.Type WrappedType =
            ObteLin.ShimLayer.Common.TypeRegister.LatestType(WrappedTypeName, null);

        /// <summary>
        /// Shared by all instances. A ConcurrentDictionary allows IsInstance to be called from
        /// several threads at once.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache =
            new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();

#pragma warning disable S103 // Lines should not be too long

        /// <summary>
        /// Asks AccessorFactory for a Func returning IBlockOperationWrapper rather than IOperation,
        /// so producing the block wrapper happens inside the delegate it builds.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.IBlockOperationWrapper> BodyAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.IBlockOperationWrapper>>(WrappedType, "Body");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.IBlockOperationWrapper> IgnoredBodyAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.IBlockOperationWrapper>>(WrappedType, "IgnoredBody");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IMethodSymbol> SymbolAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IMethodSymbol>>(WrappedType, "Symbol");

        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept");

#pragma warning restore S103
    }
}
