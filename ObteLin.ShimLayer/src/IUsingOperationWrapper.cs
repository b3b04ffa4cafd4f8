/*
 * Lets callers treat an IOperation as Roslyn's IUsingOperation, whose full name is stored as a
 * string and resolved when the struct's statics initialize. From and FromOrDefault gate
 * construction on IsInstance. A wrapper then reads the core IOperation properties through the
 * interface, and reads the remaining properties and Accept through delegates bound once to
 * WrappedType. Body and Resources come back as raw IOperation values, Locals as an immutable array
 * of local symbols, and IsAsynchronous as a bool. Static initializers run in textual order, so
 * WrappedType must precede every accessor field.
 */
using System.Runtime.CompilerServices;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    [CompilerGenerated]
    public struct IUsingOperationWrapper
        : IOperationWrapper, System.IEquatable<IUsingOperationWrapper>
    {
        /// <summary>
        /// Null for a default wrapper. Non-null only when set by the private constructor after
        /// From's IsInstance check passed.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private IUsingOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;

        object ObteLin.ShimLayer.IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Takes the wrapped operation's hash, keeping it equal to the bare operation's hash, which
        /// Equals(object) also treats as equal. Null gives 0.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// True for any IWrapper whose WrappedInstance is the same operation, and for the operation
        /// passed directly. So wrappers of different struct types over one operation are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var wrapper = obj as ObteLin.ShimLayer.IWrapper;

            return (wrapper != null && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
                || object.Equals(this.wrappedInstance, obj);
        }

        public bool Equals(IUsingOperationWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// These and Equals(IUsingOperationWrapper) look only at the wrapped references and take
        /// only this wrapper type.
        /// </summary>
        public static bool operator == (IUsingOperationWrapper left, IUsingOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator != (IUsingOperationWrapper left, IUsingOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

#pragma warning disable S103  // Lines should not be too long
#pragma warning disable S1067 // Expressions should not be too complex

        /// <summary>
        /// Dereferences the wrapped reference directly, so these throw NullReferenceException on a
        /// default wrapper. Check WrappedInstance when the source may have been null.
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
        /// Returned as a plain IOperation. To get a typed view, pass it to the From or
        /// FromOrDefault of the matching wrapper.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation Body =>
            BodyAccessor(wrappedInstance);

#pragma warning disable S103  // Lines should not be too long
#pragma warning disable S1067 // Expressions should not be too complex
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children =>
            ChildrenAccessor(wrappedInstance);

        /// <summary>
        /// Read through a delegate bound to the wrapped object's IsAsynchronous property. In Roslyn
        /// that property is true for an await using.
        /// </summary>
        public bool IsAsynchronous =>
            IsAsynchronousAccessor(wrappedInstance);

        public bool IsImplicit =>
            IsImplicitAccessor(wrappedInstance);

        public string Language =>
            LanguageAccessor(wrappedInstance);

        /// <summary>
        /// The delegate's return type is ImmutableArray&lt;ILocalSymbol&gt;, so the array value is
        /// handed back as the accessor produces it.
        /// </summary>
        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol> Locals =>
            LocalsAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Parent =>
            ParentAccessor(wrappedInstance);

        /// <summary>
        /// Like Body, the result is a raw IOperation and is not wrapped by this struct.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation Resources =>
            ResourcesAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel =>
            SemanticModelAccessor(wrappedInstance);
#pragma warning restore S1067 // Expressions should not be too complex
#pragma warning restore S103  // Lines should not be too long

        public void Accept(ObteLin.ShimLayer.OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Runs IsInstance first and returns null on failure, so unlike From it does not throw for
        /// a different operation kind.
        /// </summary>
        public static IUsingOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance)
                ? (ObteLin.ShimLayer.IUsingOperationWrapper?)From(instance)
                : null;

        /// <summary>
        /// null yields default(IUsingOperationWrapper). A matching operation is wrapped. Otherwise
        /// InvalidCastException reports the runtime type and WrappedTypeName.
        /// </summary>
        public static IUsingOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance == null)
            {
                return default(IUsingOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new IUsingOperationWrapper(instance);
            }
            else
            {
                throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{WrappedTypeName}'");
            }
        }

        /// <summary>
        /// Uses the CanWrap extension with this struct's own CanWrapCache.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        private const string WrappedTypeName = "Microsoft.CodeAnalysis.Operations.IUsingOperation";

        /// <summary>
        /// Resolved once from WrappedTypeName during static initialization. The accessor
        /// initializers below all take this value.
        /// </summary>
        private static readonly System.Type WrappedType =
            ObteLin.ShimLayer.Common.TypeRegister.LatestType(WrappedTypeName, null);

        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache =
            new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();

#pragma warning disable S103 // Lines should not be too long

        /// <summary>
        /// Bound by the string "Body" against WrappedType. The delegate returns IOperation, so no
        /// wrapping is requested.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> BodyAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Body");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsAsynchronousAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsAsynchronous");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        /// <summary>
        /// Requests a Func returning ImmutableArray&lt;ILocalSymbol&gt;, matching the Locals
        /// property type above.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>> LocalsAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>>>(WrappedType, "Locals");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ResourcesAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Resources");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// Bound with CreateMethod because Accept is a method. It takes the raw operation and the
        /// visitor wrapper.
        /// </summary>
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept");

#pragma warning restore S103
    }
}
