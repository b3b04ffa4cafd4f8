/*
 * Lets callers use an array-initializer IOperation through a struct, with no compile-time
 * reference to that interface: its members are read through delegates built once from a type
 * looked up by name. From and FromOrDefault check the operation with IsInstance, which consults a
 * per-struct cache, and then store it. Each property afterwards either reads the stored IOperation
 * directly or passes it to one of the prebuilt accessors. Equality and hashing follow the stored
 * operation, so a wrapper matches another wrapper or the raw operation it holds.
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
    public struct IArrayInitializerOperationWrapper : IOperationWrapper, IEquatable<IArrayInitializerOperationWrapper>
    {
        /// <summary>
        /// Static initializers run in declaration order, so this lookup must stay above every
        /// accessor field that passes WrappedType to AccessorFactory.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IArrayInitializerOperation");
        /// <summary>
        /// Keeps the CanWrap answer per concrete runtime type, so repeated checks on the same
        /// operation class reuse one result; a ConcurrentDictionary lets several threads share it.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Each accessor is created once, on first use of the struct, and is shared by all
        /// wrappers; the delegate's generic arguments fix the input as IOperation and set the
        /// result type callers get.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<Microsoft.CodeAnalysis.IOperation>> ElementValuesAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "ElementValues");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        /// <summary>
        /// Holds null in a default wrapper, which is what From returns for a null input.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private IArrayInitializerOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;
        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Hashes the held operation so hash codes agree with Equals; a default wrapper hashes to
        /// 0.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// Matches any IWrapper that holds an equal operation, whatever its wrapper type, and also
        /// the bare operation, so wrapper.Equals(op) is true when op is the wrapped instance.
        /// </summary>
        public override bool Equals(object obj) => (obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance)) || Equals(this.wrappedInstance, obj);
        public bool Equals(IArrayInitializerOperationWrapper other) => Equals(this.wrappedInstance, other.wrappedInstance);
        public static bool operator ==(IArrayInitializerOperationWrapper left, IArrayInitializerOperationWrapper right) => Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(IArrayInitializerOperationWrapper left, IArrayInitializerOperationWrapper right) => !Equals(left.wrappedInstance, right.wrappedInstance);
        /// <summary>
        /// These four read the held operation directly rather than through an accessor, so they
        /// need a non-default wrapper.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;
        public Microsoft.CodeAnalysis.OperationKind Kind => this.wrappedInstance.Kind;
        public Microsoft.CodeAnalysis.SyntaxNode Syntax => this.wrappedInstance.Syntax;
        public Microsoft.CodeAnalysis.ITypeSymbol Type => this.wrappedInstance.Type;
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")] public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(this.WrappedInstance);
        public ImmutableArray<Microsoft.CodeAnalysis.IOperation> ElementValues => ElementValuesAccessor(this.WrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(this.WrappedInstance);
        public string Language => LanguageAccessor(this.WrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(this.WrappedInstance);
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(this.WrappedInstance);
        /// <summary>
        /// Passes the visitor wrapper to the operation's Accept through the method accessor, so the
        /// wrapped operation picks the visit.
        /// </summary>
        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(this.WrappedInstance, visitor);

        /// <summary>
        /// Returns null instead of throwing when IsInstance rejects the operation; otherwise From
        /// builds the wrapper.
        /// </summary>
        public static IArrayInitializerOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) => IsInstance(instance) ? new IArrayInitializerOperationWrapper?(From(instance)) : null;

        /// <summary>
        /// Three outcomes: a null input gives a default wrapper, a matching operation is wrapped,
        /// and any other operation throws InvalidCastException naming its runtime type.
        /// </summary>
        public static IArrayInitializerOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) => instance == null ? default : IsInstance(instance) ? new IArrayInitializerOperationWrapper(instance) : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IArrayInitializerOperation'");

        /// <summary>
        /// Defers to the CanWrap extension on WrappedType and hands it this struct's own cache, so
        /// results are kept per wrapper type.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);
    }
}
