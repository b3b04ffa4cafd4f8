/*
 * Wraps a Roslyn IOperation as an interpolation operation, resolving the interface type at run
 * time from its full name. Static fields hold the resolved type, a shared type-check cache and one
 * delegate for each member, such as Alignment, Expression and FormatString. A wrapper value holds
 * only the wrapped operation, so copying it is cheap and equality depends on that operation alone.
 * Operations enter through From or FromOrDefault, which check the type first. The operator pair
 * converts to and from the interpolated string content wrapper by running the target type's From
 * on the same operation.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public struct IInterpolationOperationWrapper : IOperationWrapper, IEquatable<IInterpolationOperationWrapper>
    {
        private readonly IOperation wrappedInstance;

        /// <summary>
        /// Resolved before every other static field reads it; moving it below the accessors would
        /// hand them an unassigned value, because static initializers run top to bottom.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IInterpolationOperation", null);
        /// <summary>
        /// Handed to CanWrap with WrappedType on each IsInstance call; one dictionary is shared
        /// across all interpolation wrappers and across threads.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Like every accessor here, built once by member name on WrappedType and called with the
        /// raw operation as its argument.
        /// </summary>
        private static readonly Func<IOperation, IOperation> AlignmentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Alignment");
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        private static readonly Func<IOperation, IOperation> ExpressionAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Expression");
        private static readonly Func<IOperation, IOperation> FormatStringAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "FormatString");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// Bound to the Accept method of the resolved type, taking the visitor wrapper as its
        /// second argument.
        /// </summary>
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        /// <summary>
        /// Only From calls this, after IsInstance has accepted the operation; other construction
        /// yields the default wrapper.
        /// </summary>
        private IInterpolationOperationWrapper(IOperation wrappedInstance) => this.wrappedInstance = wrappedInstance;

        public IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// 0 for a default wrapper, otherwise the wrapped operation's hash, so wrappers of
        /// different types over one operation hash alike.
        /// </summary>
        public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// Compares through IWrapper.WrappedInstance, so an interpolation wrapper equals a content
        /// wrapper over the same operation, and also equals that bare operation.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)) || Equals(wrappedInstance, obj);

        public bool Equals(IInterpolationOperationWrapper other) => Equals(wrappedInstance, other.wrappedInstance);
        public static bool operator ==(IInterpolationOperationWrapper left, IInterpolationOperationWrapper right) => Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(IInterpolationOperationWrapper left, IInterpolationOperationWrapper right) => !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Read directly from IOperation, so they throw NullReferenceException on a default
        /// wrapper.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;
        public OperationKind Kind => wrappedInstance.Kind;
        public SyntaxNode Syntax => wrappedInstance.Syntax;
        public ITypeSymbol Type => wrappedInstance.Type;

        // IInterpolationOperation
        public IOperation Alignment => AlignmentAccessor(wrappedInstance);

        /// <summary>
        /// The false argument makes using Children a compiler warning, not an error.
        /// </summary>
        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);
        public IOperation Expression => ExpressionAccessor(wrappedInstance);
        public IOperation FormatString => FormatStringAccessor(wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
        public string Language => LanguageAccessor(wrappedInstance);
        public IOperation Parent => ParentAccessor(wrappedInstance);
        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Null result means the operation failed IsInstance; From is reached only after the check
        /// passes, so it does not throw here.
        /// </summary>
        public static IInterpolationOperationWrapper? FromOrDefault(IOperation instance) => IsInstance(instance) ? From(instance) : (IInterpolationOperationWrapper?)null;

        public static IInterpolationOperationWrapper From(IOperation instance)
        {
            // A null operation gives default(IInterpolationOperationWrapper), not null and not an
            // exception.
            if (instance == null)
            {
                return default(IInterpolationOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new IInterpolationOperationWrapper(instance);
            }

            // Reached for a non-null operation of another kind, such as an interpolated string
            // text operation.
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{"Microsoft.CodeAnalysis.Operations.IInterpolationOperation"}'");
        }

        public static bool IsInstance(IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Upcast re-wraps the same operation through the content wrapper's From, which re-checks
        /// it against the content type.
        /// </summary>
        public static implicit operator IInterpolatedStringContentOperationWrapper(IInterpolationOperationWrapper up) => IInterpolatedStringContentOperationWrapper.From(up.WrappedInstance);
        /// <summary>
        /// Downcast throws InvalidCastException if the content operation is not an interpolation,
        /// for example a text part; a default content wrapper gives a default interpolation
        /// wrapper.
        /// </summary>
        public static explicit operator IInterpolationOperationWrapper(IInterpolatedStringContentOperationWrapper down) => From(down.WrappedInstance);
    }
}
