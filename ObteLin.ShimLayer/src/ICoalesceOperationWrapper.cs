/*
 * Wraps a Roslyn coalesce operation, the ?? expression, that callers hold as a plain IOperation.
 * Its instance is obtained through From or FromOrDefault, which consult IsInstance. Its members
 * then forward either to the IOperation interface or to accessor delegates that are created once
 * from WrappedType. The tested operand, the fallback and the conversion applied to the operand are
 * read through Value, WhenNull and ValueConversion. Identity is the wrapped operation alone, so
 * equality and hashing ignore everything else.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct ICoalesceOperationWrapper : IOperationWrapper, IWrapper, IEquatable<ICoalesceOperationWrapper>
    {
        /// <summary>
        /// The only instance state; it stays null when the wrapper comes from default or from
        /// From(null).
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        /// <summary>
        /// This reads the interface member directly, so a default wrapper throws
        /// NullReferenceException here and in Kind, Syntax and Type.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind => wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax => wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type => wrappedInstance.Type;

        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);   // Property<IOperation, IEnumerable<IOperation>>

        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);    // Property<IOperation, Boolean>

        public string Language => LanguageAccessor(wrappedInstance);    // Property<IOperation, String>

        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(wrappedInstance);    // Property<IOperation, IOperation>

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);    // Property<IOperation, SemanticModel>

        /// <summary>
        /// The operand whose null check decides the result; WhenNull below is the operation used
        /// when it is null.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation Value => ValueAccessor(wrappedInstance);    // Property<IOperation, IOperation>

        /// <summary>
        /// Returned as CommonConversionWrapper, matching the delegate type ValueConversionAccessor
        /// was created with.
        /// </summary>
        public ObteLin.ShimLayer.CommonConversionWrapper ValueConversion => ValueConversionAccessor(wrappedInstance);    // Property<IOperation, CommonConversion>

        public Microsoft.CodeAnalysis.IOperation WhenNull => WhenNullAccessor(wrappedInstance);    // Property<IOperation, IOperation>

        public void Accept(ObteLin.ShimLayer.OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);    // Method<IOperation, OperationVisitorWrapper>

        /// <summary>
        /// Reachable only from From, after the null and IsInstance checks.
        /// </summary>
        private ICoalesceOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;
        /// <summary>
        /// Other wrappers' Equals(object) reads this object-typed member to compare across wrapper
        /// kinds.
        /// </summary>
        object IWrapper.WrappedInstance => wrappedInstance;
        public override int GetHashCode()
        {
            return wrappedInstance?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Matches either another IWrapper holding an equal operation or the bare operation itself;
        /// both sides go through the null-safe static object.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)) || Equals(wrappedInstance, obj);
        }

        public bool Equals(ICoalesceOperationWrapper other) => Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Two default wrappers compare equal here, since object.Equals(null, null) is true.
        /// </summary>
        public static bool operator ==(ICoalesceOperationWrapper left, ICoalesceOperationWrapper right) => Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ICoalesceOperationWrapper left, ICoalesceOperationWrapper right) => !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Gives null instead of an exception for an operation that IsInstance rejects.
        /// </summary>
        public static System.Nullable<ICoalesceOperationWrapper> FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }

            return From(instance);
        }

        /// <summary>
        /// A null instance yields a default wrapper instead of throwing; a non-null operation that
        /// fails IsInstance throws InvalidCastException with its runtime type name.
        /// </summary>
        public static ICoalesceOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance is null)
            {
                return default(ICoalesceOperationWrapper);
            }

            if (IsInstance(instance))
            {
                return new ICoalesceOperationWrapper(instance);
            }

            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.ICoalesceOperation'");
        }

        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Must precede the accessor fields below, since static initializers run top to bottom and
        /// every accessor is built from this value.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ICoalesceOperation", null);
        /// <summary>
        /// Each wrapper struct owns its cache; a ConcurrentDictionary lets concurrent IsInstance
        /// calls share it.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Func<IOperation, IOperation> ValueAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Value");
        private static readonly Func<IOperation, ObteLin.ShimLayer.CommonConversionWrapper> ValueConversionAccessor = AccessorFactory.CreateProperty<Func<IOperation, ObteLin.ShimLayer.CommonConversionWrapper>>(WrappedType, "ValueConversion");
        private static readonly Func<IOperation, IOperation> WhenNullAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "WhenNull");
        /// <summary>
        /// Accept is built with CreateMethod; the other members use CreateProperty.
        /// </summary>
        private static readonly Action<IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
    }

}
