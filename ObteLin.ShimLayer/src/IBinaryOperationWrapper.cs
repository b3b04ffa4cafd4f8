/*
 * Gives typed access to a Roslyn binary operation that callers hold only as an IOperation. From
 * and FromOrDefault check an operation with IsInstance before wrapping it. After that, each
 * property either reads a member of the IOperation interface directly or calls a delegate built
 * once, during type initialization, from WrappedType and a member name. The single instance field
 * is the wrapped operation, and hashing, Equals and both operators defer to it, so two wrappers
 * over the same operation are equal.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct IBinaryOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IBinaryOperationWrapper>
    {
        /// <summary>
        /// Null in a default wrapper, for example the one From returns for null input.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        /// <summary>
        /// These four properties call the IOperation interface directly rather than an accessor
        /// delegate, so on a default wrapper they throw NullReferenceException.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind => wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax => wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type => wrappedInstance.Type;

        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);   // Property<IOperation, IEnumerable<IOperation>>

        /// <summary>
        /// Every property from here on passes the wrapped operation to its static accessor; what
        /// happens on a default wrapper depends on that delegate, not on this struct.
        /// </summary>
        public Microsoft.CodeAnalysis.ITypeSymbol ConstrainedToType => ConstrainedToTypeAccessor(wrappedInstance);    // Property<IOperation, ITypeSymbol>

        public bool IsChecked => IsCheckedAccessor(wrappedInstance);    // Property<IOperation, Boolean>

        public bool IsCompareText => IsCompareTextAccessor(wrappedInstance);    // Property<IOperation, Boolean>

        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);    // Property<IOperation, Boolean>

        public bool IsLifted => IsLiftedAccessor(wrappedInstance);    // Property<IOperation, Boolean>

        public string Language => LanguageAccessor(wrappedInstance);    // Property<IOperation, String>

        public Microsoft.CodeAnalysis.IOperation LeftOperand => LeftOperandAccessor(wrappedInstance);    // Property<IOperation, IOperation>

        /// <summary>
        /// Typed as ObteLin.ShimLayer.BinaryOperatorKind, the same type that OperatorKindAccessor
        /// was created with.
        /// </summary>
        public ObteLin.ShimLayer.BinaryOperatorKind OperatorKind => OperatorKindAccessor(wrappedInstance);    // Property<IOperation, BinaryOperatorKind>

        public Microsoft.CodeAnalysis.IMethodSymbol OperatorMethod => OperatorMethodAccessor(wrappedInstance);    // Property<IOperation, IMethodSymbol>

        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(wrappedInstance);    // Property<IOperation, IOperation>

        public Microsoft.CodeAnalysis.IOperation RightOperand => RightOperandAccessor(wrappedInstance);    // Property<IOperation, IOperation>

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);    // Property<IOperation, SemanticModel>

        public void Accept(ObteLin.ShimLayer.OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);    // Method<IOperation, OperationVisitorWrapper>

        /// <summary>
        /// Private, so every wrapper is either a default value or one that From built after
        /// IsInstance accepted the operation.
        /// </summary>
        private IBinaryOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;
        /// <summary>
        /// This object-typed view is what Equals(object) reads from the other side, so wrappers of
        /// different kinds can be compared.
        /// </summary>
        object IWrapper.WrappedInstance => wrappedInstance;
        /// <summary>
        /// Returns 0 for a default wrapper, which keeps hashing in line with equality, where two
        /// null operations are equal.
        /// </summary>
        public override int GetHashCode()
        {
            return wrappedInstance?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// True when obj is any IWrapper over an equal operation, or when obj is itself equal to
        /// the wrapped operation, so a wrapper equals the raw IOperation it holds; the two-argument
        /// Equals is the static object.Equals, which treats two nulls as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)) || Equals(wrappedInstance, obj);
        }

        public bool Equals(IBinaryOperationWrapper other) => Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IBinaryOperationWrapper left, IBinaryOperationWrapper right) => Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IBinaryOperationWrapper left, IBinaryOperationWrapper right) => !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Returns null when IsInstance rejects the operation; otherwise it hands the operation to
        /// From.
        /// </summary>
        public static System.Nullable<IBinaryOperationWrapper> FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }

            return From(instance);
        }

        /// <summary>
        /// Has three outcomes: null gives a default wrapper without throwing, an operation accepted
        /// by IsInstance is wrapped, and anything else throws InvalidCastException naming the
        /// operation's runtime type.
        /// </summary>
        public static IBinaryOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance is null)
            {
                return default(IBinaryOperationWrapper);
            }

            if (IsInstance(instance))
            {
                return new IBinaryOperationWrapper(instance);
            }

            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IBinaryOperation'");
        }

        /// <summary>
        /// Passes this struct's own CanWrapCache, which is separate from the caches of the other
        /// wrapper structs.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Static initializers run in textual order, so this field must stay above every accessor
        /// that reads it, or those accessors would receive null.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IBinaryOperation", null);
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        private static readonly Func<IOperation, ITypeSymbol> ConstrainedToTypeAccessor = AccessorFactory.CreateProperty<Func<IOperation, ITypeSymbol>>(WrappedType, "ConstrainedToType");
        private static readonly Func<IOperation, bool> IsCheckedAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsChecked");
        private static readonly Func<IOperation, bool> IsCompareTextAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsCompareText");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, bool> IsLiftedAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsLifted");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, IOperation> LeftOperandAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "LeftOperand");
        private static readonly Func<IOperation, ObteLin.ShimLayer.BinaryOperatorKind> OperatorKindAccessor = AccessorFactory.CreateProperty<Func<IOperation, ObteLin.ShimLayer.BinaryOperatorKind>>(WrappedType, "OperatorKind");
        private static readonly Func<IOperation, IMethodSymbol> OperatorMethodAccessor = AccessorFactory.CreateProperty<Func<IOperation, IMethodSymbol>>(WrappedType, "OperatorMethod");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, IOperation> RightOperandAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "RightOperand");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// This is an Action rather than a Func because Accept gives nothing back to the caller.
        /// </summary>
        private static readonly Action<IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
    }

}
