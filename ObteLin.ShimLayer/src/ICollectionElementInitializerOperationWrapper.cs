/*
 * Wraps a Roslyn IOperation that stands for one element of a collection initializer, exposing the
 * add method, its arguments and whether the call is dynamic. A wrapper is obtained only through
 * From or FromOrDefault, and both consult IsInstance, which checks the operation against
 * WrappedType using a cache private to this struct. After that, ConstantValue, Kind, Syntax and
 * Type read the IOperation interface directly, and every other member invokes a delegate built
 * once in the static initializer. The struct's one field is the wrapped reference, and equality,
 * hashing and the operators all compare that reference alone.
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
    /// Implements IEquatable so comparisons of two wrappers of this type avoid boxing; the result
    /// matches Equals(object) for the same pair.
    /// </summary>
    public struct ICollectionElementInitializerOperationWrapper : IOperationWrapper, IEquatable<ICollectionElementInitializerOperationWrapper>
    {
        /// <summary>
        /// Stays null in a default wrapper; GetHashCode then gives 0, but the four direct members
        /// throw NullReferenceException.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private ICollectionElementInitializerOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        /// <summary>
        /// Exposed typed as IOperation here, and as object through IWrapper, so cross-wrapper
        /// Equals can compare any two wrappers by their instances.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;

        object IWrapper.WrappedInstance => this.WrappedInstance;

        /// <summary>
        /// Consistent with Equals: wrappers that compare equal hold equal instances and so return
        /// the same hash, and two default wrappers both give 0.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// For a wrapper w around op, w.Equals(op) is true, because the second test compares the
        /// raw object. w.Equals also returns true for any IWrapper around op, not only this struct.
        /// </summary>
        public override bool Equals(object obj) => (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance)) || object.Equals(this.wrappedInstance, obj);

        public bool Equals(ICollectionElementInitializerOperationWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Same rule as Equals(other), so == and != agree with IEquatable for every pair, including
        /// two default wrappers, which are equal.
        /// </summary>
        public static bool operator ==(ICollectionElementInitializerOperationWrapper left, ICollectionElementInitializerOperationWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ICollectionElementInitializerOperationWrapper left, ICollectionElementInitializerOperationWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind => this.wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax => this.wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type => this.wrappedInstance.Type;

        /// <summary>
        /// The symbol comes from the accessor built for "AddMethod"; it is read on every access,
        /// not stored in the struct.
        /// </summary>
        public Microsoft.CodeAnalysis.IMethodSymbol AddMethod => AddMethodAccessor(this.wrappedInstance);

        public ImmutableArray<Microsoft.CodeAnalysis.IOperation> Arguments => ArgumentsAccessor(this.wrappedInstance);

        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(this.wrappedInstance);

        /// <summary>
        /// Read from the accessor like the other wrapped-type members.
        /// </summary>
        public bool IsDynamic => IsDynamicAccessor(this.wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(this.wrappedInstance);

        public string Language => LanguageAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(this.wrappedInstance, visitor);

        /// <summary>
        /// Only returns a value when IsInstance accepts the input, so a mismatched operation gives
        /// null rather than the InvalidCastException From would throw.
        /// </summary>
        public static ICollectionElementInitializerOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) => IsInstance(instance) ? From(instance) : (ICollectionElementInitializerOperationWrapper?)null;

        public static ICollectionElementInitializerOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            // Null input gives default without calling IsInstance.
            if (instance == null)
            {
                return default;
            }
            else if (IsInstance(instance))
            {
                return new ICollectionElementInitializerOperationWrapper(instance);
            }
            else
            {
                // The message carries the operation's runtime type name, so a failed cast shows
                // what was actually passed.
                throw new System.InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.ICollectionElementInitializerOperation'");
            }
        }

        /// <summary>
        /// Each wrapper struct owns its own CanWrapCache, so entries recorded here never affect
        /// another wrapper's IsInstance.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Must precede every accessor field, since static initializers run top to bottom and each
        /// accessor is built from WrappedType.
        /// </summary>
        private static readonly System.Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ICollectionElementInitializerOperation", null);

        /// <summary>
        /// Maps a System.Type to a bool; it is a ConcurrentDictionary, so IsInstance may be called
        /// from several threads at once.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Typed to return IMethodSymbol, so AddMethod needs no cast at the call site.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IMethodSymbol> AddMethodAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IMethodSymbol>>(WrappedType, "AddMethod");

        /// <summary>
        /// Returns the argument operations as an ImmutableArray typed to IOperation, not wrapped in
        /// any shim type.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<Microsoft.CodeAnalysis.IOperation>> ArgumentsAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Arguments");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsDynamicAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsDynamic");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// The only accessor built by CreateMethod, with System.Type.EmptyTypes; Accept passes the
        /// wrapped operation and the visitor into it.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", System.Type.EmptyTypes);
    }
}
