/*
 * Wraps a Roslyn conditional operation, the branching form with Condition, WhenTrue and WhenFalse,
 * which callers hold as a plain IOperation. Callers get an instance from From or FromOrDefault,
 * and IsInstance decides which operations qualify. The wrapped operation is the struct's sole
 * state. ConstantValue, Kind, Syntax and Type read it through the interface, while every other
 * member goes through a static delegate that is created once from WrappedType and a member name.
 * Equality, hashing and the operators compare only that operation.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct IConditionalOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IConditionalOperationWrapper>
    {
        /// <summary>
        /// Null for a wrapper made by default or by From(null); the interface-backed properties
        /// below then throw NullReferenceException.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind => wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax => wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type => wrappedInstance.Type;

        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);   // Property<IOperation, IEnumerable<IOperation>>

        /// <summary>
        /// Condition selects between WhenTrue and WhenFalse; these three accessors are read
        /// separately, one delegate call each.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation Condition => ConditionAccessor(wrappedInstance);    // Property<IOperation, IOperation>

        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);    // Property<IOperation, Boolean>

        /// <summary>
        /// A bool read through its own accessor, like IsImplicit.
        /// </summary>
        public bool IsRef => IsRefAccessor(wrappedInstance);    // Property<IOperation, Boolean>

        public string Language => LanguageAccessor(wrappedInstance);    // Property<IOperation, String>

        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(wrappedInstance);    // Property<IOperation, IOperation>

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);    // Property<IOperation, SemanticModel>

        public Microsoft.CodeAnalysis.IOperation WhenFalse => WhenFalseAccessor(wrappedInstance);    // Property<IOperation, IOperation>

        public Microsoft.CodeAnalysis.IOperation WhenTrue => WhenTrueAccessor(wrappedInstance);    // Property<IOperation, IOperation>

        public void Accept(ObteLin.ShimLayer.OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);    // Method<IOperation, OperationVisitorWrapper>

        /// <summary>
        /// Only From calls this, and it does so after IsInstance accepts the operation.
        /// </summary>
        private IConditionalOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => wrappedInstance;
        /// <summary>
        /// A default wrapper hashes to 0, which agrees with equality treating two null operations
        /// as equal.
        /// </summary>
        public override int GetHashCode()
        {
            return wrappedInstance?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// This overload accepts a wrapper of any kind or the raw operation, so
        /// wrapper.Equals(operation) is true when operation is the wrapped instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)) || Equals(wrappedInstance, obj);
        }

        public bool Equals(IConditionalOperationWrapper other) => Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// This uses the static object.Equals, so it is null-safe, and two default wrappers compare
        /// equal.
        /// </summary>
        public static bool operator ==(IConditionalOperationWrapper left, IConditionalOperationWrapper right) => Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IConditionalOperationWrapper left, IConditionalOperationWrapper right) => !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// The Nullable result is null whenever IsInstance returns false; From is reached only
        /// after that check passes.
        /// </summary>
        public static System.Nullable<IConditionalOperationWrapper> FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }

            return From(instance);
        }

        /// <summary>
        /// Checks for null first, so From(null) never reaches IsInstance and returns a default
        /// wrapper; a rejected non-null operation throws InvalidCastException.
        /// </summary>
        public static IConditionalOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance is null)
            {
                return default(IConditionalOperationWrapper);
            }

            if (IsInstance(instance))
            {
                return new IConditionalOperationWrapper(instance);
            }

            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IConditionalOperation'");
        }

        /// <summary>
        /// Uses this struct's own CanWrapCache, which no other wrapper shares.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Declared before the accessors because static initializers run in textual order; if it
        /// were moved lower, the accessors would be created from null.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IConditionalOperation", null);
        /// <summary>
        /// A ConcurrentDictionary, so IsInstance can be called from several threads against this
        /// one cache.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        private static readonly Func<IOperation, IOperation> ConditionAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Condition");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, bool> IsRefAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsRef");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Func<IOperation, IOperation> WhenFalseAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "WhenFalse");
        private static readonly Func<IOperation, IOperation> WhenTrueAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "WhenTrue");
        /// <summary>
        /// The one member created with CreateMethod, as an Action taking the operation and the
        /// visitor wrapper.
        /// </summary>
        private static readonly Action<IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
    }

}
