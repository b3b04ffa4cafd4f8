/*
 * Wraps Roslyn operation objects of four kinds (default value, typeof, sizeof and address-of) in
 * small read-only structs, so callers can test for these kinds and read them without binding to
 * their interfaces at compile time. Each struct resolves its target interface by name once, in
 * static initializers, and builds delegates for the members it cannot read through the base
 * IOperation interface. Callers go through IsInstance, From or FromOrDefault, which check the
 * object against the resolved type before wrapping it. The wrapper then forwards each property
 * read to the held operation, and equality and hashing follow that operation, so two wrappers of
 * the same object are interchangeable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using ObteLin.ShimLayer.Extensions;
#nullable enable
namespace ObteLin.ShimLayer
{
    #region IDefaultValueOperationWrapper
    /// <summary>
    /// Holds a single operation reference and nothing else, so copies are cheap and every copy of
    /// one wrapper sees the same object; the default value holds null and is what From returns for
    /// a null argument.
    /// </summary>
    public readonly struct IDefaultValueOperationWrapper : IOperationWrapper, IEquatable<IDefaultValueOperationWrapper>
    {
        /// <summary>
        /// Null only in a default instance; the constructor is private and is reached only from
        /// From, after a null check and a type check.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;
        /// <summary>
        /// Resolved by name at type initialization; the accessor fields below read it in their own
        /// initializers, so it must stay declared above them, since static initializers run in
        /// textual order and a later position would hand them a null type.
        /// </summary>
        private static readonly Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IDefaultValueOperation");
        /// <summary>
        /// Passed to CanWrap with each instance; it maps a Type to a bool, there is one such cache
        /// per wrapper struct, and it is concurrent so lookups from several threads can share it.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
        /// <summary>
        /// Each accessor is built once per struct from a member name on the resolved type, then
        /// called with the held operation as its first argument; members read directly through the
        /// base IOperation interface, such as Kind, need none.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation?> ParentAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation?>>(WrappedType, "Parent");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// The delegate takes the operation and the visitor together, so Accept below passes both
        /// in one call.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());

        /// <summary>
        /// Called only after From has checked the argument, so a constructed wrapper always holds a
        /// non-null object of the resolved type.
        /// </summary>
        private IDefaultValueOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Matches the equality members below: a default wrapper hashes to 0, and a wrapper of an
        /// operation hashes exactly as that operation does, so it lands in the same dictionary
        /// bucket as the raw object.
        /// </summary>
        public override int GetHashCode()
        {
            return wrappedInstance?.GetHashCode() ?? 0;
        }

        public override bool Equals(object obj)
        {
            // Compares against another wrapper of any kind by its wrapped object, or directly
            // against a raw operation, whose own Equals does not match the wrapper back. Two
            // default wrappers compare equal.
            return obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) || Equals(wrappedInstance, obj);
        }

        /// <summary>
        /// This method and both operators use the static two-argument object.Equals, which is true
        /// for two nulls or the same reference, false when only one side is null, and otherwise
        /// defers to the held operation's own Equals.
        /// </summary>
        public bool Equals(IDefaultValueOperationWrapper other)
        {
            return Equals(wrappedInstance, other.wrappedInstance);
        }

        /// <summary>
        /// Compares the held operations, not the struct copies; two wrappers built separately
        /// around one operation compare equal.
        /// </summary>
        public static bool operator ==(IDefaultValueOperationWrapper left, IDefaultValueOperationWrapper right)
        {
            return Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(IDefaultValueOperationWrapper left, IDefaultValueOperationWrapper right)
        {
            return !Equals(left.wrappedInstance, right.wrappedInstance);
        }

        /// <summary>
        /// These four members come straight from the base interface that every IOperation has, so
        /// they need no delegate; on a default wrapper they throw NullReferenceException because
        /// wrappedInstance is null.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object?> ConstantValue => wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind => wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax => wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol? Type => wrappedInstance.Type;

        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);

        /// <summary>
        /// The remaining members go through the delegates built at type initialization; on a
        /// default wrapper the null is passed on to the delegate.
        /// </summary>
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);

        public string Language => LanguageAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation? Parent => ParentAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel? SemanticModel => SemanticModelAccessor(wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor)
        {
            AcceptAccessor(wrappedInstance, visitor);
        }

        /// <summary>
        /// Gives null rather than throwing when the operation is not of the resolved kind; when it
        /// is, From runs the type check a second time before wrapping.
        /// </summary>
        public static IDefaultValueOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }
            return From(instance);
        }

        /// <summary>
        /// Three outcomes: a null argument yields the default wrapper, a matching operation yields
        /// a wrapper around it, and anything else throws. For example, passing a literal operation
        /// here throws, with that object's runtime type name in the message.
        /// </summary>
        public static IDefaultValueOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new IDefaultValueOperationWrapper(instance);
            }
            // The message gives the FullName of the concrete runtime class, and names the target
            // interface as a fixed string rather than through the resolved type.
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IDefaultValueOperation'");
        }

        /// <summary>
        /// The test used by both factories; it hands the resolved type, this struct's own cache and
        /// the instance to the CanWrap extension.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance)
        {
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }
    #endregion
    #region ITypeOfOperationWrapper
    /// <summary>
    /// Same pattern as the default-value wrapper, with one extra member, TypeOperand, read through
    /// its own delegate.
    /// </summary>
    public readonly struct ITypeOfOperationWrapper : IOperationWrapper, IEquatable<ITypeOfOperationWrapper>
    {
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;
        /// <summary>
        /// Must stay above every accessor field that passes it to AccessorFactory, for the same
        /// initialization-order reason as in the default-value wrapper.
        /// </summary>
        private static readonly Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ITypeOfOperation");
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation?> ParentAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation?>>(WrappedType, "Parent");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Called on every TypeOperand read; the result is not stored in the struct.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol> TypeOperandAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol>>(WrappedType, "TypeOperand");
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());

        private ITypeOfOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => wrappedInstance;

        public override int GetHashCode()
        {
            return wrappedInstance?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// The &amp;&amp; binds tighter than ||, so a wrapper argument is first compared by its
        /// held object, and failing that the argument itself is compared with the held operation; a
        /// raw operation passed in therefore matches.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) || Equals(wrappedInstance, obj);
        }

        /// <summary>
        /// Typed equality that avoids boxing, used by IEquatable consumers such as generic
        /// collections.
        /// </summary>
        public bool Equals(ITypeOfOperationWrapper other)
        {
            return Equals(wrappedInstance, other.wrappedInstance);
        }

        public static bool operator ==(ITypeOfOperationWrapper left, ITypeOfOperationWrapper right)
        {
            return Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(ITypeOfOperationWrapper left, ITypeOfOperationWrapper right)
        {
            return !Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public Microsoft.CodeAnalysis.Optional<object?> ConstantValue => wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind => wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax => wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol? Type => wrappedInstance.Type;

        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);

        public string Language => LanguageAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation? Parent => ParentAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel? SemanticModel => SemanticModelAccessor(wrappedInstance);

        /// <summary>
        /// The symbol is returned as the delegate gives it, with no wrapping.
        /// </summary>
        public Microsoft.CodeAnalysis.ITypeSymbol TypeOperand => TypeOperandAccessor(wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor)
        {
            AcceptAccessor(wrappedInstance, visitor);
        }

        /// <summary>
        /// Returns a nullable struct, so a caller can tell "not this kind" (null) apart from the
        /// default wrapper that From gives for a null operation.
        /// </summary>
        public static ITypeOfOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }
            return From(instance);
        }

        /// <summary>
        /// A null argument is answered with default before IsInstance runs, so on this path the
        /// type check never sees a null.
        /// </summary>
        public static ITypeOfOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new ITypeOfOperationWrapper(instance);
            }
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.ITypeOfOperation'");
        }

        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance)
        {
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }
    #endregion
    #region ISizeOfOperationWrapper
    /// <summary>
    /// Shares its layout with the typeof wrapper: the base operation members plus TypeOperand, each
    /// read on demand from the held operation.
    /// </summary>
    public readonly struct ISizeOfOperationWrapper : IOperationWrapper, IEquatable<ISizeOfOperationWrapper>
    {
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;
        private static readonly Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ISizeOfOperation");
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation?> ParentAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation?>>(WrappedType, "Parent");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Built against the sizeof interface's own member and kept apart from the typeof wrapper's
        /// delegate of the same name, since each struct resolves a different type.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol> TypeOperandAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol>>(WrappedType, "TypeOperand");
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());

        private ISizeOfOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Every default wrapper hashes to 0 and compares equal to the others, which keeps hashing
        /// and equality consistent for them.
        /// </summary>
        public override int GetHashCode()
        {
            return wrappedInstance?.GetHashCode() ?? 0;
        }

        public override bool Equals(object obj)
        {
            return obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) || Equals(wrappedInstance, obj);
        }

        public bool Equals(ISizeOfOperationWrapper other)
        {
            return Equals(wrappedInstance, other.wrappedInstance);
        }

        public static bool operator ==(ISizeOfOperationWrapper left, ISizeOfOperationWrapper right)
        {
            return Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(ISizeOfOperationWrapper left, ISizeOfOperationWrapper right)
        {
            return !Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public Microsoft.CodeAnalysis.Optional<object?> ConstantValue => wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind => wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax => wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol? Type => wrappedInstance.Type;

        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);

        public string Language => LanguageAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation? Parent => ParentAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel? SemanticModel => SemanticModelAccessor(wrappedInstance);

        /// <summary>
        /// Read through the delegate each time, so it reflects the held operation and nothing
        /// cached in the wrapper.
        /// </summary>
        public Microsoft.CodeAnalysis.ITypeSymbol TypeOperand => TypeOperandAccessor(wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor)
        {
            AcceptAccessor(wrappedInstance, visitor);
        }

        public static ISizeOfOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }
            return From(instance);
        }

        /// <summary>
        /// Wrapping keeps the same object: the result's WrappedInstance is the argument itself, so
        /// equality with the raw operation holds.
        /// </summary>
        public static ISizeOfOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new ISizeOfOperationWrapper(instance);
            }
            // Reached only for a non-null operation that fails the type check.
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.ISizeOfOperation'");
        }

        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance)
        {
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }
    #endregion
    #region IAddressOfOperationWrapper
    /// <summary>
    /// Wraps address-of operations; in place of TypeOperand it exposes Reference as a raw
    /// IOperation.
    /// </summary>
    public readonly struct IAddressOfOperationWrapper : IOperationWrapper, IEquatable<IAddressOfOperationWrapper>
    {
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;
        private static readonly Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IAddressOfOperation");
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation?> ParentAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation?>>(WrappedType, "Parent");
        /// <summary>
        /// Declared after WrappedType like every accessor here; its result is a child operation
        /// returned without wrapping, so callers who need a specific kind pass it to that kind's
        /// From or FromOrDefault.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ReferenceAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Reference");
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());

        private IAddressOfOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => wrappedInstance;

        public override int GetHashCode()
        {
            return wrappedInstance?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Equality crosses wrapper kinds: this overload matches any other IWrapper holding the
        /// same object, while the typed Equals and the operators accept only this struct.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) || Equals(wrappedInstance, obj);
        }

        public bool Equals(IAddressOfOperationWrapper other)
        {
            return Equals(wrappedInstance, other.wrappedInstance);
        }

        public static bool operator ==(IAddressOfOperationWrapper left, IAddressOfOperationWrapper right)
        {
            return Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(IAddressOfOperationWrapper left, IAddressOfOperationWrapper right)
        {
            return !Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public Microsoft.CodeAnalysis.Optional<object?> ConstantValue => wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind => wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax => wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol? Type => wrappedInstance.Type;

        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);

        public string Language => LanguageAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation? Parent => ParentAccessor(wrappedInstance);

        /// <summary>
        /// Each read calls the delegate again on the held operation.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation Reference => ReferenceAccessor(wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel? SemanticModel => SemanticModelAccessor(wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor)
        {
            AcceptAccessor(wrappedInstance, visitor);
        }

        /// <summary>
        /// For callers that test and wrap in one step: null means the operation is not of the
        /// address-of kind; otherwise the result is the same wrapper From would give.
        /// </summary>
        public static IAddressOfOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }
            return From(instance);
        }

        /// <summary>
        /// Follows the same three-way rule as the other factories: default for null, a wrapper for
        /// a match, InvalidCastException otherwise.
        /// </summary>
        public static IAddressOfOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new IAddressOfOperationWrapper(instance);
            }
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IAddressOfOperation'");
        }

        /// <summary>
        /// Each wrapper struct keeps its own cache, so the results for this kind are held apart
        /// from the other kinds.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance)
        {
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }
    #endregion
}
