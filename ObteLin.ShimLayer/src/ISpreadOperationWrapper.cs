/*
 * Wraps an operation whose type TypeRegister resolves from its full name, exposing it through a
 * fixed struct. On first use the static fields build one delegate per property and one for Accept
 * from that type. Each such property then invokes its delegate on WrappedInstance, while Kind,
 * Syntax, Type and ConstantValue go straight through IOperation. From and FromOrDefault are the
 * entry points, and both test the operation with IsInstance. Equality and hashing come entirely
 * from the wrapped operation.
 */
#pragma warning disable
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct ISpreadOperationWrapper : IOperationWrapper, IEquatable<ISpreadOperationWrapper>
    {
        /// <summary>
        /// Microsoft.CodeAnalysis.Operations.ISpreadOperation from Microsoft.CodeAnalysis.(CSharp/VisualBasic).dll.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ISpreadOperation");
        /// <summary>
        /// This cache belongs to this struct alone and is passed to CanWrap on each IsInstance
        /// call. ConcurrentDictionary lets all threads share it.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
        /// <summary>
        /// These initializers read WrappedType, declared above them. Static initializers run top to
        /// bottom, so that order must be kept or they would see null.
        /// </summary>
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, nameof(Children));
        /// <summary>
        /// The delegate returns ElementConversion already as a CommonConversionWrapper, so this
        /// struct does no conversion of its own.
        /// </summary>
        private static readonly Func<IOperation, CommonConversionWrapper> ElementConversionAccessor = AccessorFactory.CreateProperty<Func<IOperation, CommonConversionWrapper>>(WrappedType, nameof(ElementConversion));
        private static readonly Func<IOperation, ITypeSymbol> ElementTypeAccessor = AccessorFactory.CreateProperty<Func<IOperation, ITypeSymbol>>(WrappedType, nameof(ElementType));
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, nameof(IsImplicit));
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, nameof(Language));
        /// <summary>
        /// Operand comes back as a plain IOperation. To get typed access to it, pass it to another
        /// wrapper's From or FromOrDefault.
        /// </summary>
        private static readonly Func<IOperation, IOperation> OperandAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, nameof(Operand));
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, nameof(Parent));
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, nameof(SemanticModel));

        /// <summary>
        /// void ISpreadOperation.Accept(OperationVisitor visitor);
        /// </summary>
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory
            .CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());

        /// <summary>
        /// Gets the constant value of this operation.
        /// </summary>
        public Optional<object> ConstantValue => WrappedInstance.ConstantValue;
        public OperationKind Kind => WrappedInstance.Kind;
        public SyntaxNode Syntax => WrappedInstance.Syntax;
        public ITypeSymbol Type => WrappedInstance.Type;

        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children => ChildrenAccessor(WrappedInstance);
        public CommonConversionWrapper ElementConversion => ElementConversionAccessor(WrappedInstance);
        public ITypeSymbol ElementType => ElementTypeAccessor(WrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(WrappedInstance);
        public string Language => LanguageAccessor(WrappedInstance);
        public IOperation Operand => OperandAccessor(WrappedInstance);
        public IOperation Parent => ParentAccessor(WrappedInstance);
        public SemanticModel SemanticModel => SemanticModelAccessor(WrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(WrappedInstance, visitor);
        /// <summary>
        /// A default wrapper, whose WrappedInstance is null, yields 0. Any two defaults are also
        /// equal, so hash and equality agree.
        /// </summary>
        public override int GetHashCode() => WrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// Compares equal to any wrapper holding the same operation, and also to the bare operation
        /// itself; the bare operation's own Equals does not match the wrapper back.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && Equals(WrappedInstance, wrapper.WrappedInstance)
            || Equals(WrappedInstance, obj);
        /// <summary>
        /// This uses the static object.Equals, so a default wrapper equals another default but
        /// never a wrapper that holds an operation.
        /// </summary>
        public bool Equals(ISpreadOperationWrapper other) =>
            Equals(WrappedInstance, other.WrappedInstance);
        /// <summary>
        /// == and != repeat the Equals(other) test and its negation, so the operators and Equals
        /// always give the same answer.
        /// </summary>
        public static bool operator ==(ISpreadOperationWrapper left, ISpreadOperationWrapper right) =>
            Equals(left.WrappedInstance, right.WrappedInstance);
        public static bool operator !=(ISpreadOperationWrapper left, ISpreadOperationWrapper right) =>
            !Equals(left.WrappedInstance, right.WrappedInstance);

        /// <summary>
        /// This is null only in default instances, including what From returns for a null argument.
        /// On such an instance Kind, Syntax, Type and ConstantValue throw NullReferenceException.
        /// </summary>
        public IOperation WrappedInstance { get; }
        object IWrapper.WrappedInstance => WrappedInstance;
        /// <summary>
        /// Return wrapper instance, or null, if the target is not of the wrapped type. Intended for simplified condition statements.
        /// </summary>
        public static ISpreadOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? From(instance) : null;

        /// <summary>
        /// Checks the type of instance and returns wrapper around it. Supports null values.
        /// </summary>
        public static ISpreadOperationWrapper From(IOperation instance) =>
            instance == null
                ? default
                : IsInstance(instance)
                    ? new ISpreadOperationWrapper(instance)
                    : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.ISpreadOperation'");

        /// <summary>
        /// This is reached only from From, after both the null check and IsInstance have passed.
        /// </summary>
        private ISpreadOperationWrapper(IOperation wrappedInstance) =>
            WrappedInstance = wrappedInstance;

        /// <summary>
        /// FromOrDefault calls this, and From calls it again for the same operation. For a non-null
        /// operation that fails, FromOrDefault gives null while From throws InvalidCastException
        /// with the runtime type's full name.
        /// </summary>
        public static bool IsInstance(IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}
