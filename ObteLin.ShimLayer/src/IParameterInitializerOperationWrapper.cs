/*
 * Exposes a parameter-initializer IOperation, including its Parameter, Value and Locals, through a
 * struct whose members are read by delegates built once from a type found by name. From and
 * FromOrDefault gate construction with IsInstance and its per-struct cache. After that, each
 * property either reads the stored operation directly or calls a prebuilt accessor. The struct
 * also converts to and from ISymbolInitializerOperationWrapper by rewrapping the same underlying
 * operation, and its equality follows that operation.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public struct IParameterInitializerOperationWrapper : IOperationWrapper, IEquatable<IParameterInitializerOperationWrapper>
    {
        /// <summary>
        /// Must stay first among the static fields, because the accessor initializers below read it
        /// and C# runs static initializers in textual order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IParameterInitializerOperation");
        /// <summary>
        /// One result per concrete operation type, filled by CanWrap; separate from the caches of
        /// other wrapper structs.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        /// <summary>
        /// Built like the other accessors; only the generic argument differs, making the result an
        /// ImmutableArray of ILocalSymbol.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>> LocalsAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>>>(WrappedType, "Locals");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IParameterSymbol> ParameterAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IParameterSymbol>>(WrappedType, "Parameter");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Typed to return a raw IOperation, so Value gives callers an unwrapped operation they
        /// must wrap themselves if needed.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ValueAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Value");
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        /// <summary>
        /// Null only for a default wrapper, including the one From returns for null.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private IParameterInitializerOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;
        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Uses the held operation's hash so equal wrappers hash alike; null yields 0.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// True for any IWrapper around an equal operation, or for the unwrapped operation itself.
        /// </summary>
        public override bool Equals(object obj) => (obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance)) || Equals(this.wrappedInstance, obj);
        public bool Equals(IParameterInitializerOperationWrapper other) => Equals(this.wrappedInstance, other.wrappedInstance);
        public static bool operator ==(IParameterInitializerOperationWrapper left, IParameterInitializerOperationWrapper right) => Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(IParameterInitializerOperationWrapper left, IParameterInitializerOperationWrapper right) => !Equals(left.wrappedInstance, right.wrappedInstance);
        /// <summary>
        /// Direct reads of the held operation, unlike the accessor-backed members below; a default
        /// wrapper has nothing to read.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;
        public Microsoft.CodeAnalysis.OperationKind Kind => this.wrappedInstance.Kind;
        public Microsoft.CodeAnalysis.SyntaxNode Syntax => this.wrappedInstance.Syntax;
        public Microsoft.CodeAnalysis.ITypeSymbol Type => this.wrappedInstance.Type;
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")] public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(this.WrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(this.WrappedInstance);
        public string Language => LanguageAccessor(this.WrappedInstance);
        /// <summary>
        /// Locals, Parameter and Value are fetched from the wrapped operation on every access,
        /// because the struct stores nothing but that operation.
        /// </summary>
        public ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol> Locals => LocalsAccessor(this.WrappedInstance);
        public Microsoft.CodeAnalysis.IParameterSymbol Parameter => ParameterAccessor(this.WrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(this.WrappedInstance);
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(this.WrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Value => ValueAccessor(this.WrappedInstance);
        /// <summary>
        /// Forwards the visitor through the Accept method accessor, so dispatch happens on the
        /// wrapped operation.
        /// </summary>
        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(this.WrappedInstance, visitor);

        /// <summary>
        /// Gives null instead of an exception when IsInstance says no; a match goes through From.
        /// </summary>
        public static IParameterInitializerOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) => IsInstance(instance) ? new IParameterInitializerOperationWrapper?(From(instance)) : null;

        /// <summary>
        /// A null input gives a default wrapper and a matching operation is wrapped; anything else
        /// throws InvalidCastException with the runtime type name in the message.
        /// </summary>
        public static IParameterInitializerOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) => instance == null ? default : IsInstance(instance) ? new IParameterInitializerOperationWrapper(instance) : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IParameterInitializerOperation'");

        /// <summary>
        /// Delegates the type test to the CanWrap extension, passing the cache that belongs to this
        /// struct.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Rewraps the same underlying operation through ISymbolInitializerOperationWrapper.From,
        /// so no new operation is made.
        /// </summary>
        public static implicit operator ISymbolInitializerOperationWrapper(IParameterInitializerOperationWrapper up) => ISymbolInitializerOperationWrapper.From(up.WrappedInstance);
        /// <summary>
        /// Explicit because it can fail: From throws InvalidCastException when the held operation
        /// is not a parameter initializer, while a default source gives a default result.
        /// </summary>
        public static explicit operator IParameterInitializerOperationWrapper(ISymbolInitializerOperationWrapper down) => From(down.WrappedInstance);
    }
}
