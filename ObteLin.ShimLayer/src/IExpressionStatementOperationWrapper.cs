/*
 * Lets callers treat an IOperation as Roslyn's IExpressionStatementOperation, whose full name is
 * held as a string and resolved when the struct's statics initialize. From and FromOrDefault gate
 * construction on IsInstance. A built wrapper answers the core IOperation properties by calling
 * the interface directly, and answers the remaining members through delegates that AccessorFactory
 * builds once against WrappedType. All instances share WrappedType, CanWrapCache and the accessor
 * delegates. Static field initializers run in textual order, so WrappedType must stay above every
 * field whose initializer reads it.
 */
using System.Runtime.CompilerServices;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Holds one reference and nothing else. The private constructor is reached only from From
    /// after IsInstance succeeds, so a wrapper over a non-null operation has always passed the type
    /// check. default(...) and From(null) both wrap null.
    /// </summary>
    [CompilerGenerated]
    public struct IExpressionStatementOperationWrapper
        : IOperationWrapper, System.IEquatable<IExpressionStatementOperationWrapper>
    {
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private IExpressionStatementOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;

        object ObteLin.ShimLayer.IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Uses the wrapped operation's own hash, so a wrapper and the bare IOperation it equals
        /// under Equals(object) hash alike. A wrapper over null hashes to 0.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Matches any IWrapper over the same instance, even a wrapper of a different struct type,
        /// and also the bare operation, so From(op).Equals(op) is true. Two default wrappers are
        /// equal because object.Equals(null, null) is true.
        /// </summary>
        public override bool Equals(object obj)
        {
            var wrapper = obj as ObteLin.ShimLayer.IWrapper;

            return (wrapper != null && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
                || object.Equals(this.wrappedInstance, obj);
        }

        public bool Equals(IExpressionStatementOperationWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IExpressionStatementOperationWrapper left, IExpressionStatementOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IExpressionStatementOperationWrapper left, IExpressionStatementOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

#pragma warning disable S103  // Lines should not be too long
#pragma warning disable S1067 // Expressions should not be too complex
        /// <summary>
        /// ConstantValue, Kind, Syntax and Type call the IOperation interface directly, so on a
        /// wrapper over null they throw NullReferenceException. Read WrappedInstance first when the
        /// wrapper may be default.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue =>
            wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind =>
            wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax =>
            wrappedInstance.Syntax;
#pragma warning restore S1067 // Expressions should not be too complex
#pragma warning restore S103  // Lines should not be too long

        public Microsoft.CodeAnalysis.ITypeSymbol Type =>
            wrappedInstance.Type;

#pragma warning disable S103  // Lines should not be too long
#pragma warning disable S1067 // Expressions should not be too complex
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children =>
            ChildrenAccessor(wrappedInstance);

        public bool IsImplicit =>
            IsImplicitAccessor(wrappedInstance);

        public string Language =>
            LanguageAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Operation =>
            OperationAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Parent =>
            ParentAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel =>
            SemanticModelAccessor(wrappedInstance);
#pragma warning restore S1067 // Expressions should not be too complex
#pragma warning restore S103  // Lines should not be too long

        public void Accept(ObteLin.ShimLayer.OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Returns null rather than throwing for an operation of another kind. IsInstance runs
        /// first, so for the same input the From call inside does not reach its throw branch.
        /// </summary>
        public static IExpressionStatementOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance)
                ? (ObteLin.ShimLayer.IExpressionStatementOperationWrapper?)From(instance)
                : null;

        /// <summary>
        /// Tries three outcomes in order: null gives a default wrapper, an operation passing
        /// IsInstance is wrapped, and anything else throws InvalidCastException naming its runtime
        /// type and WrappedTypeName.
        /// </summary>
        public static IExpressionStatementOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance == null)
            {
                return default(IExpressionStatementOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new IExpressionStatementOperationWrapper(instance);
            }
            else
            {
                throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{WrappedTypeName}'");
            }
        }

        /// <summary>
        /// Hands the type test to the CanWrap extension together with CanWrapCache, the shared
        /// Type-to-bool dictionary it works with.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        private const string WrappedTypeName = "Microsoft.CodeAnalysis.Operations.IExpressionStatementOperation";

        /// <summary>
        /// Resolved once, by name, through TypeRegister.LatestType. Each accessor initializer below
        /// reads this field, so moving it beneath them would make them see null.
        /// </summary>
        private static readonly System.Type WrappedType =
            ObteLin.ShimLayer.Common.TypeRegister.LatestType(WrappedTypeName, null);

        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache =
            new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();

#pragma warning disable S103 // Lines should not be too long

        /// <summary>
        /// Binds by the string property name, not by the C# property it serves, so renaming a
        /// wrapper property leaves the member it reads unchanged. Each delegate is built once, at
        /// type initialization.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> OperationAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Operation");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept");

#pragma warning restore S103
    }
}
