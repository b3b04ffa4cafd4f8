/*
 * Wraps a Roslyn operation whose runtime type matches the interpolated-string-handler-creation
 * interface, exposing that interface's members without compiling against it. The interface type is
 * resolved by name once, and every member beyond the core IOperation ones is read through a
 * delegate built from that type and a member name during static initialization. Callers get a
 * wrapper only through From or FromOrDefault, both gated by IsInstance, because the constructor is
 * private. A default wrapper holds null, and two null-holding wrappers compare equal.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace ObteLin.ShimLayer
{
    public struct IInterpolatedStringHandlerCreationOperationWrapper : IOperationWrapper, IEquatable<IInterpolatedStringHandlerCreationOperationWrapper>
    {
        /// <summary>
        /// Static readonly fields initialize in textual order, so this must stay above the accessor
        /// fields; if it were moved below them, they would be built from a null type.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IInterpolatedStringHandlerCreationOperation");
        /// <summary>
        /// This cache belongs to this struct alone and is handed to CanWrap on each IsInstance
        /// call. A ConcurrentDictionary lets several threads test instances at once.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Each delegate is created once per process from WrappedType and a member name string. The
        /// name must match the wrapped interface's member exactly, and the generic delegate
        /// signature fixes the type the property returns.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ContentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Content");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> HandlerAppendCallsReturnBoolAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "HandlerAppendCallsReturnBool");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> HandlerCreationAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "HandlerCreation");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> HandlerCreationHasSuccessParameterAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "HandlerCreationHasSuccessParameter");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Accept is a method taking the visitor and returning nothing, so it goes through
        /// CreateMethod with an Action rather than CreateProperty.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private IInterpolatedStringHandlerCreationOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Hashes the wrapped operation itself, so a wrapper and its raw operation hash alike,
        /// which Equals(object) requires; a default wrapper hashes to 0.
        /// </summary>
        public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// The two-argument call is the static object.Equals, so null equals null. The result is
        /// true for any IWrapper around the same operation, even one of another wrapper type, and
        /// for that raw operation itself: with w = From(op), w.Equals(op) is true.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance))
            || Equals(wrappedInstance, obj);

        public bool Equals(IInterpolatedStringHandlerCreationOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IInterpolatedStringHandlerCreationOperationWrapper left, IInterpolatedStringHandlerCreationOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IInterpolatedStringHandlerCreationOperationWrapper left, IInterpolatedStringHandlerCreationOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// These four members are read directly through the IOperation interface, with no delegate;
        /// on a default wrapper they throw NullReferenceException.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;
        public OperationKind Kind => wrappedInstance.Kind;
        public SyntaxNode Syntax => wrappedInstance.Syntax;
        public ITypeSymbol Type => wrappedInstance.Type;
        #pragma warning disable CS0618
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        #pragma warning restore CS0618
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Content => ContentAccessor(wrappedInstance);
        public bool HandlerAppendCallsReturnBool => HandlerAppendCallsReturnBoolAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation HandlerCreation => HandlerCreationAccessor(wrappedInstance);
        public bool HandlerCreationHasSuccessParameter => HandlerCreationHasSuccessParameterAccessor(wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
        public string Language => LanguageAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(wrappedInstance);
        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);
        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Yields null instead of throwing when the check fails; on success From runs IsInstance a
        /// second time before constructing.
        /// </summary>
        public static IInterpolatedStringHandlerCreationOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : default(IInterpolatedStringHandlerCreationOperationWrapper?);

        /// <summary>
        /// A null instance gives a default wrapper, not an exception; a non-null operation of
        /// another kind throws InvalidCastException naming its runtime type.
        /// </summary>
        public static IInterpolatedStringHandlerCreationOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance == null)
            {
                return default;
            }
            return IsInstance(instance)
                ? new IInterpolatedStringHandlerCreationOperationWrapper(instance)
                : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IInterpolatedStringHandlerCreationOperation'");
        }

        /// <summary>
        /// The test itself is done by the CanWrap extension on WrappedType, given this struct's
        /// cache and the instance.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}
