/*
 * Wraps an IOperation that matches the type registered as IInstanceReferenceOperation, adding the
 * ReferenceKind value to the usual operation members. The type is resolved by name once, and the
 * same static initialization step builds delegates for ReferenceKind, Parent, SemanticModel and
 * the rest. The factories From and FromOrDefault check the operation with IsInstance before
 * storing it. Equality and hashing defer to the stored operation, and Accept forwards a visitor to
 * the resolved Accept method.
 */
namespace ObteLin.ShimLayer
{
    using global::System;
    using global::System.Collections.Generic;
    using Microsoft.CodeAnalysis;
    using Microsoft.CodeAnalysis.Operations;
    using ObteLin.ShimLayer.Common;
    using ObteLin.ShimLayer.Extensions;
    
    public struct IInstanceReferenceOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IInstanceReferenceOperationWrapper>
    {
        /// <summary>
        /// Every accessor initializer below uses this field, so it has to remain the first static
        /// declared; static fields initialize in textual order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IInstanceReferenceOperation");
        
        /// <summary>
        /// Handed to CanWrap on every IsInstance call and shared by all wrappers of this struct;
        /// the concurrent dictionary allows those calls from several threads.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<Type, bool>();
        
        /// <summary>
        /// Holds the operation that passed IsInstance, or null in a default wrapper.
        /// </summary>
        private readonly IOperation wrappedInstance;
        
        /// <summary>
        /// Each delegate is made once when the struct type initializes; the getters then just
        /// invoke it with the stored operation.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        
        /// <summary>
        /// Delegate typed to return InstanceReferenceKind, read from the property named
        /// ReferenceKind on the resolved type.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, InstanceReferenceKind> ReferenceKindAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, InstanceReferenceKind>>(WrappedType, "ReferenceKind");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");
        
        /// <summary>
        /// Private, so wrappers holding an operation can come only from From.
        /// </summary>
        private IInstanceReferenceOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        
        public IOperation WrappedInstance
        {
            get
            {
                return this.wrappedInstance;
            }
        }
        
        object IWrapper.WrappedInstance
        {
            get
            {
                return this.wrappedInstance;
            }
        }
        
        public override int GetHashCode()
        {
            // Gives 0 for a default wrapper and otherwise the operation's own hash, consistent
            // with Equals.
            return this.wrappedInstance?.GetHashCode() ?? 0;
        }
        
        public override bool Equals(object obj)
        {
            // Groups as (IWrapper with equal inner instance) || (obj equals the raw operation).
            // Example: with operation X inside, Equals(X) and Equals(another wrapper of X) are
            // both true. Two default wrappers are equal too, since static object.Equals treats two
            // nulls as equal.
            return obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance) || Equals(this.wrappedInstance, obj);
        }
        
        public bool Equals(IInstanceReferenceOperationWrapper other)
        {
            return Equals(this.wrappedInstance, other.wrappedInstance);
        }
        
        public static bool operator ==(IInstanceReferenceOperationWrapper left, IInstanceReferenceOperationWrapper right)
        {
            return Equals(left.wrappedInstance, right.wrappedInstance);
        }
        
        public static bool operator !=(IInstanceReferenceOperationWrapper left, IInstanceReferenceOperationWrapper right)
        {
            return !Equals(left.wrappedInstance, right.wrappedInstance);
        }
        
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue
        {
            get
            {
                // These four direct members use the IOperation interface, not an accessor, and
                // throw NullReferenceException on a default wrapper.
                return this.wrappedInstance.ConstantValue;
            }
        }
        
        public OperationKind Kind
        {
            get
            {
                return this.wrappedInstance.Kind;
            }
        }
        
        public SyntaxNode Syntax
        {
            get
            {
                return this.wrappedInstance.Syntax;
            }
        }
        
        public ITypeSymbol Type
        {
            get
            {
                return this.wrappedInstance.Type;
            }
        }
        
        /// <summary>
        /// The attribute's false argument means callers get a warning, not a build error.
        /// </summary>
        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children
        {
            get
            {
                return ChildrenAccessor(this.wrappedInstance);
            }
        }
        
        public bool IsImplicit
        {
            get
            {
                return IsImplicitAccessor(this.wrappedInstance);
            }
        }
        
        public string Language
        {
            get
            {
                return LanguageAccessor(this.wrappedInstance);
            }
        }
        
        public Microsoft.CodeAnalysis.IOperation Parent
        {
            get
            {
                return ParentAccessor(this.wrappedInstance);
            }
        }
        
        public InstanceReferenceKind ReferenceKind
        {
            get
            {
                // Returns the InstanceReferenceKind value produced by the ReferenceKind accessor.
                return ReferenceKindAccessor(this.wrappedInstance);
            }
        }
        
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel
        {
            get
            {
                return SemanticModelAccessor(this.wrappedInstance);
            }
        }
        
        public void Accept(OperationVisitorWrapper visitor)
        {
            // The visitor goes unchanged to the Accept method found on the resolved type.
            AcceptAccessor(this.wrappedInstance, visitor);
        }
        
        public static IInstanceReferenceOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            // A rejected operation gives null here instead of the InvalidCastException From would
            // raise.
            if (!IsInstance(instance))
            {
                return default(IInstanceReferenceOperationWrapper?);
            }
            // From repeats the IsInstance check before constructing the wrapper.
            return From(instance);
        }
        
        public static IInstanceReferenceOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance is null)
            {
                // A null operation gives a default wrapper rather than an exception.
                return default(IInstanceReferenceOperationWrapper);
            }
            if (IsInstance(instance))
            {
                return new IInstanceReferenceOperationWrapper(instance);
            }
            // The message names the runtime type that failed the check.
            throw new InvalidCastException($"Cannot cast \'{instance.GetType().FullName}\' to \'Microsoft.CodeAnalysis.Operations.IInstanceReferenceOperation\'");
        }
        
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance)
        {
            // CanWrap receives the resolved type and this struct's cache and decides.
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }
}
