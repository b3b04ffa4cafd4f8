/*
 * Reads an IOperation as the ISwitchOperation interface, resolved by name, through a readonly
 * struct that holds one operation reference. Delegates for Cases, ExitLabel, Locals, Value and the
 * shared operation members are created once in static fields. Each of those properties calls its
 * delegate with the stored operation. Callers obtain a wrapper via From or FromOrDefault, which
 * consult IsInstance. Equality, inequality and hashing all defer to the wrapped operation.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Operations;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct ISwitchOperationWrapper : IOperationWrapper, IWrapper, IEquatable<ISwitchOperationWrapper>
    {
        /// <summary>
        /// Static field initializers run in declaration order, so this must remain the first field;
        /// the accessor fields below read it as they are created.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ISwitchOperation", null);
        /// <summary>
        /// Passed to CanWrap with WrappedType on every IsInstance call, and shared across threads
        /// and across all wrappers of this kind.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// The delegate's declared result is an array of ISwitchCaseOperationWrapper, so Cases
        /// hands back case wrappers rather than raw case operations.
        /// </summary>
        private static readonly Func<IOperation, ImmutableArray<ISwitchCaseOperationWrapper>> CasesAccessor = AccessorFactory.CreateProperty<Func<IOperation, ImmutableArray<ISwitchCaseOperationWrapper>>>(WrappedType, "Cases");
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        private static readonly Func<IOperation, ILabelSymbol> ExitLabelAccessor = AccessorFactory.CreateProperty<Func<IOperation, ILabelSymbol>>(WrappedType, "ExitLabel");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, ImmutableArray<ILocalSymbol>> LocalsAccessor = AccessorFactory.CreateProperty<Func<IOperation, ImmutableArray<ILocalSymbol>>>(WrappedType, "Locals");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Func<IOperation, IOperation> ValueAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Value");
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());

        /// <summary>
        /// Null only for a default wrapper; every non-default wrapper holds an operation that
        /// passed IsInstance.
        /// </summary>
        private readonly IOperation wrappedInstance;

        private ISwitchOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// This and the next three properties call IOperation directly instead of a delegate, so
        /// they throw NullReferenceException on a default wrapper.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;

        public OperationKind Kind => wrappedInstance.Kind;

        public SyntaxNode Syntax => wrappedInstance.Syntax;

        public ITypeSymbol Type => wrappedInstance.Type;

        public ImmutableArray<ISwitchCaseOperationWrapper> Cases => CasesAccessor(wrappedInstance);

        /// <summary>
        /// The false flag makes using this property a compiler warning only, and callers still
        /// compile.
        /// </summary>
        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);

        public ILabelSymbol ExitLabel => ExitLabelAccessor(wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);

        public string Language => LanguageAccessor(wrappedInstance);

        public ImmutableArray<ILocalSymbol> Locals => LocalsAccessor(wrappedInstance);

        public IOperation Parent => ParentAccessor(wrappedInstance);

        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

        public IOperation Value => ValueAccessor(wrappedInstance);

        public static bool operator ==(ISwitchOperationWrapper left, ISwitchOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ISwitchOperationWrapper left, ISwitchOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Calls IsInstance before From, so a rejected operation returns a null Nullable instead of
        /// raising the cast exception.
        /// </summary>
        public static ISwitchOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? From(instance) : (ISwitchOperationWrapper?)null;

        /// <summary>
        /// A null argument returns default without consulting IsInstance. A non-null operation that
        /// is not a match throws InvalidCastException naming its runtime type.
        /// </summary>
        public static ISwitchOperationWrapper From(IOperation instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new ISwitchOperationWrapper(instance);
            }
            throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.ISwitchOperation'");
        }

        public static bool IsInstance(IOperation instance) =>
            TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Consistent with Equals: hashes the wrapped operation and falls back to 0 when none is
        /// held.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Accepts any IWrapper over an equal operation, or the operation itself. So a wrapper
        /// equals the IOperation it was made from, and two default wrappers are equal because
        /// object.Equals(null, null) is true.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);

        public bool Equals(ISwitchOperationWrapper other) =>
            object.Equals(wrappedInstance, other.wrappedInstance);
    }
}
