/*
 * Wraps a Roslyn IOperation as an interpolated string content operation, a type found at run time
 * from its full name instead of being referenced at compile time. The static fields resolve that
 * type once and build one delegate for each member it exposes. Each wrapper value holds only the
 * wrapped operation and reads members through those shared delegates. From and FromOrDefault are
 * the only ways to get a non-default wrapper: they test the operation with IsInstance, then wrap
 * it, return a default or null result, or throw.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public struct IInterpolatedStringContentOperationWrapper : IOperationWrapper, IEquatable<IInterpolatedStringContentOperationWrapper>
    {
        private readonly IOperation wrappedInstance;

        /// <summary>
        /// Static initializers run in textual order, so this field must stay above the accessors
        /// and the cache users, which all read WrappedType during type initialization.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IInterpolatedStringContentOperation", null);
        /// <summary>
        /// Passed to CanWrap on every IsInstance call, keyed by Type; being a ConcurrentDictionary,
        /// it can be shared by concurrent callers across all wrapper values.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Each accessor is created once per wrapper type by looking up the named member on
        /// WrappedType, and takes the raw IOperation as its first argument.
        /// </summary>
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");

        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        /// <summary>
        /// Private, so a wrapper around a real operation only comes from From after IsInstance has
        /// accepted it.
        /// </summary>
        private IInterpolatedStringContentOperationWrapper(IOperation wrappedInstance) => this.wrappedInstance = wrappedInstance;

        public IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// A default wrapper hashes to 0, which agrees with Equals treating any two default
        /// wrappers as equal, since object.Equals(null, null) is true.
        /// </summary>
        public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// True for any IWrapper around the same operation, whatever its wrapper type, and also for
        /// the bare operation itself, so wrapper.Equals(op) holds when op is the wrapped instance.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)) || Equals(wrappedInstance, obj);

        public bool Equals(IInterpolatedStringContentOperationWrapper other) => Equals(wrappedInstance, other.wrappedInstance);
        public static bool operator ==(IInterpolatedStringContentOperationWrapper left, IInterpolatedStringContentOperationWrapper right) => Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(IInterpolatedStringContentOperationWrapper left, IInterpolatedStringContentOperationWrapper right) => !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// These four members are read straight off IOperation rather than through delegates; on a
        /// default wrapper wrappedInstance is null and they throw NullReferenceException.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;
        public OperationKind Kind => wrappedInstance.Kind;
        public SyntaxNode Syntax => wrappedInstance.Syntax;
        public ITypeSymbol Type => wrappedInstance.Type;

        // IInterpolatedStringContentOperation
        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
        public string Language => LanguageAccessor(wrappedInstance);
        public IOperation Parent => ParentAccessor(wrappedInstance);
        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Gives null instead of throwing when the operation is not of the wrapped type, so callers
        /// can test HasValue rather than catch InvalidCastException.
        /// </summary>
        public static IInterpolatedStringContentOperationWrapper? FromOrDefault(IOperation instance) => IsInstance(instance) ? From(instance) : (IInterpolatedStringContentOperationWrapper?)null;

        public static IInterpolatedStringContentOperationWrapper From(IOperation instance)
        {
            if (instance == null)
            {
                // A null operation gives a default wrapper whose WrappedInstance is null, not an
                // exception.
                return default(IInterpolatedStringContentOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new IInterpolatedStringContentOperationWrapper(instance);
            }

            // Any non-null operation that IsInstance rejects ends here; the message names its
            // runtime type and the target interface.
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{"Microsoft.CodeAnalysis.Operations.IInterpolatedStringContentOperation"}'");
        }

        public static bool IsInstance(IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);
    }
}
