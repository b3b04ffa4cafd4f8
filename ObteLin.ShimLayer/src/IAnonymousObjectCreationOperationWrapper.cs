/*
 * Wraps a Roslyn IOperation that represents an anonymous object creation, giving typed access to
 * its members through a small struct that holds only that reference. Callers get a wrapper from
 * From or FromOrDefault, and both gate on IsInstance. Reads then take one of two paths:
 * ConstantValue, Kind, Syntax and Type go straight through the IOperation interface, and the
 * remaining members call static delegates built once from WrappedType. All wrappers of this type
 * share those static fields, so a copy of the struct costs one reference and compares by that
 * reference's equality.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Equality rests wholly on the wrapped operation: two wrappers are equal when object.Equals
    /// says their instances are, and two default wrappers are equal because both hold null.
    /// </summary>
    public struct IAnonymousObjectCreationOperationWrapper : IOperationWrapper, IEquatable<IAnonymousObjectCreationOperationWrapper>
    {
        /// <summary>
        /// Null for a default wrapper or one returned by From(null); in that state ConstantValue,
        /// Kind, Syntax and Type throw NullReferenceException, while GetHashCode returns 0.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        /// <summary>
        /// Private, so instances come only from From, which runs IsInstance first, or from default.
        /// </summary>
        private IAnonymousObjectCreationOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;

        object IWrapper.WrappedInstance => this.WrappedInstance;

        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Accepts another wrapper or a raw operation. For a wrapper w around op, w.Equals(op) is
        /// true, and so is w.Equals of any IWrapper whose WrappedInstance is op, even one of
        /// another wrapper type. A default wrapper compared with a null object also gives true,
        /// since object.Equals(null, null) is true.
        /// </summary>
        public override bool Equals(object obj) => (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance)) || object.Equals(this.wrappedInstance, obj);

        public bool Equals(IAnonymousObjectCreationOperationWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IAnonymousObjectCreationOperationWrapper left, IAnonymousObjectCreationOperationWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IAnonymousObjectCreationOperationWrapper left, IAnonymousObjectCreationOperationWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// These four members are declared on IOperation itself, so they are read directly rather
        /// than through a built accessor.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind => this.wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax => this.wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type => this.wrappedInstance.Type;

        /// <summary>
        /// The false argument makes any use of Children a compiler warning rather than an error.
        /// </summary>
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(this.wrappedInstance);

        public ImmutableArray<Microsoft.CodeAnalysis.IOperation> Initializers => InitializersAccessor(this.wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(this.wrappedInstance);

        public string Language => LanguageAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(this.wrappedInstance, visitor);

        /// <summary>
        /// Returns null instead of throwing when IsInstance rejects the input, so it suits "is this
        /// that kind" checks; when IsInstance accepts, From does the wrapping.
        /// </summary>
        public static IAnonymousObjectCreationOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) => IsInstance(instance) ? From(instance) : (IAnonymousObjectCreationOperationWrapper?)null;

        public static IAnonymousObjectCreationOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            // A null operation gives the default wrapper rather than an exception, so callers
            // should test WrappedInstance before reading members that dereference it.
            if (instance == null)
            {
                return default;
            }
            else if (IsInstance(instance))
            {
                return new IAnonymousObjectCreationOperationWrapper(instance);
            }
            else
            {
                // Reached only for a non-null operation that IsInstance rejects; the message names
                // its runtime type.
                throw new System.InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.IAnonymousObjectCreationOperation'");
            }
        }

        /// <summary>
        /// Hands CanWrap this struct's own cache, so whatever it records for this wrapper type
        /// stays apart from other wrappers' caches.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Static initializers run in declaration order. This field must therefore stay above every
        /// accessor below, because each one reads WrappedType while it is built; moving it lower
        /// would give them null.
        /// </summary>
        private static readonly System.Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IAnonymousObjectCreationOperation", null);

        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Each accessor is created once, when the type initializes, from WrappedType and the
        /// member name string; every call then passes the wrapped operation as its first argument.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<Microsoft.CodeAnalysis.IOperation>> InitializersAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Initializers");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// Built by CreateMethod with System.Type.EmptyTypes, unlike the property accessors above;
        /// Accept passes the visitor as the delegate's second argument.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", System.Type.EmptyTypes);
    }
}
