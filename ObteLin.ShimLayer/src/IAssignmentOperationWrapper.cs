/*
 * Wraps a Roslyn IOperation that matches the type registered under the name IAssignmentOperation
 * and exposes its members. Target, Value and the shared operation properties are read through
 * delegates built once per struct type against that resolved type. Callers get a wrapper only
 * through From or FromOrDefault, which run IsInstance first, so any wrapper holding a non-null
 * instance has passed that check. Equality and hashing pass straight through to the wrapped
 * operation, and Accept hands a visitor to the resolved Accept method.
 */
namespace ObteLin.ShimLayer
{
    using global::System;
    using global::System.Collections.Generic;
    using Microsoft.CodeAnalysis;
    using Microsoft.CodeAnalysis.Operations;
    using ObteLin.ShimLayer.Common;
    using ObteLin.ShimLayer.Extensions;
    
    public struct IAssignmentOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IAssignmentOperationWrapper>
    {
        /// <summary>
        /// Must stay above the accessor fields, because static initializers run in textual order
        /// and an accessor declared before this field would pass a still-null type to
        /// AccessorFactory.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IAssignmentOperation");
        
        /// <summary>
        /// Shared by every wrapper of this struct and handed to CanWrap on each IsInstance call;
        /// its concurrent type allows those calls from several threads.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<Type, bool>();
        
        /// <summary>
        /// Null in a default-constructed wrapper, including the one From returns for a null input;
        /// the members that read it directly then throw NullReferenceException.
        /// </summary>
        private readonly IOperation wrappedInstance;
        
        /// <summary>
        /// Each accessor is created once during type initialization and takes the raw operation as
        /// its argument, so every property below costs one delegate call with no lookup by name.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> TargetAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Target");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ValueAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Value");
        
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");
        
        /// <summary>
        /// Private so that only From creates populated wrappers.
        /// </summary>
        private IAssignmentOperationWrapper(IOperation wrappedInstance)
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
            // Kept in step with Equals: a default wrapper hashes to 0, and a populated one hashes
            // like the raw operation, so a wrapper and the operation it holds land in the same
            // bucket.
            return this.wrappedInstance?.GetHashCode() ?? 0;
        }
        
        public override bool Equals(object obj)
        {
            // && binds tighter than ||, so this is true when obj is any IWrapper holding an equal
            // instance or when obj is the raw operation itself. The two-argument Equals is the
            // static object.Equals, which treats two nulls as equal. Example: a wrapper around
            // operation X equals X and equals any other wrapper around X.
            return obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance) || Equals(this.wrappedInstance, obj);
        }
        
        public bool Equals(IAssignmentOperationWrapper other)
        {
            return Equals(this.wrappedInstance, other.wrappedInstance);
        }
        
        public static bool operator ==(IAssignmentOperationWrapper left, IAssignmentOperationWrapper right)
        {
            return Equals(left.wrappedInstance, right.wrappedInstance);
        }
        
        public static bool operator !=(IAssignmentOperationWrapper left, IAssignmentOperationWrapper right)
        {
            return !Equals(left.wrappedInstance, right.wrappedInstance);
        }
        
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue
        {
            get
            {
                // ConstantValue, Kind, Syntax and Type go straight through the IOperation
                // interface rather than through an accessor.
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
        /// The false argument makes any use of this property a compiler warning, not an error.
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
        
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel
        {
            get
            {
                return SemanticModelAccessor(this.wrappedInstance);
            }
        }
        
        public Microsoft.CodeAnalysis.IOperation Target
        {
            get
            {
                // Target and Value below each read the property of that name through its accessor
                // on the wrapped operation.
                return TargetAccessor(this.wrappedInstance);
            }
        }
        
        public Microsoft.CodeAnalysis.IOperation Value
        {
            get
            {
                return ValueAccessor(this.wrappedInstance);
            }
        }
        
        public void Accept(OperationVisitorWrapper visitor)
        {
            // The visitor is passed unchanged to the Accept method resolved on the wrapped type.
            AcceptAccessor(this.wrappedInstance, visitor);
        }
        
        public static IAssignmentOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            // For a non-matching operation this yields null instead of the exception From would
            // throw. Whether a null input becomes null or a default wrapper depends on what
            // IsInstance answers for null.
            if (!IsInstance(instance))
            {
                return default(IAssignmentOperationWrapper?);
            }
            // From runs IsInstance again, so a successful call checks the type twice.
            return From(instance);
        }
        
        public static IAssignmentOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            // A null input yields a default wrapper rather than an exception.
            if (instance is null)
            {
                return default(IAssignmentOperationWrapper);
            }
            if (IsInstance(instance))
            {
                return new IAssignmentOperationWrapper(instance);
            }
            // The message carries the runtime type's full name, showing what was actually passed.
            throw new InvalidCastException($"Cannot cast \'{instance.GetType().FullName}\' to \'Microsoft.CodeAnalysis.Operations.IAssignmentOperation\'");
        }
        
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance)
        {
            // The answer comes from CanWrap, given the resolved type and this struct's cache.
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }
}
