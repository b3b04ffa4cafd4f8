/*
 * Presents an IOperation as a foreach-loop operation without using that operation interface
 * directly. The target type is looked up by its full name when the struct's statics initialize.
 * Each loop member is then read through a delegate that AccessorFactory builds once from that type
 * and a member name, while members that IOperation already declares are read straight off the held
 * instance. Non-default wrappers come only from From or FromOrDefault, and both consult IsInstance
 * first. Equality and hashing follow the held instance, and the cast operators move to and from
 * the general loop wrapper by wrapping the same instance again.
 */
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;

namespace ObteLin.ShimLayer
{
    #pragma warning disable
    /// <summary>
    /// A value type holding a single reference; default(IForEachLoopOperationWrapper) holds null,
    /// and that is also what From returns for a null input.
    /// </summary>
    public struct IForEachLoopOperationWrapper : IOperationWrapper, System.IEquatable<IForEachLoopOperationWrapper>
    {

        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;
        /// <summary>
        /// Static initializers run in textual order, so this field is resolved before every
        /// accessor below that is built from it; moving it lower would leave those initializers
        /// reading a null type.
        /// </summary>
        private static readonly System.Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IForEachLoopOperation");
        /// <summary>
        /// One cache per struct type, shared by every wrapper of it and passed to CanWrap on each
        /// IsInstance call; being concurrent, it tolerates IsInstance running on several threads at
        /// once.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();

        /// <summary>
        /// Private so that a non-default wrapper can only come from From, after IsInstance has
        /// accepted the instance.
        /// </summary>
        private IForEachLoopOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Microsoft.CodeAnalysis.IOperation WrappedInstance { get { return this.wrappedInstance; } }
        object IWrapper.WrappedInstance { get { return this.wrappedInstance; } }
        /// <summary>
        /// Hashes exactly like the held instance, so a wrapper and its raw operation fall in the
        /// same bucket; a default wrapper hashes to 0.
        /// </summary>
        public override int GetHashCode() { return this.wrappedInstance?.GetHashCode() ?? 0; }
        /// <summary>
        /// True for any IWrapper holding an equal instance, whatever its wrapper type, or for the
        /// raw instance itself; for example, From(op).Equals(op) is true.
        /// </summary>
        public override bool Equals(object obj) { return
            (obj is IWrapper wrapper
            && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
            || object.Equals(this.wrappedInstance, obj); }
        /// <summary>
        /// Two default wrappers compare equal here and under == because object.Equals(null, null)
        /// is true.
        /// </summary>
        public bool Equals(IForEachLoopOperationWrapper other) { return object.Equals(this.wrappedInstance, other.wrappedInstance); }
        public static bool operator ==(IForEachLoopOperationWrapper left, IForEachLoopOperationWrapper right) { return object.Equals(left.wrappedInstance, right.wrappedInstance); }
        public static bool operator !=(IForEachLoopOperationWrapper left, IForEachLoopOperationWrapper right) { return !object.Equals(left.wrappedInstance, right.wrappedInstance); }

        /// <summary>
        /// The member name string is the only link between this delegate and the Body member of the
        /// resolved type, so it must match that member exactly; the delegate is built once and
        /// reused by every wrapper.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> BodyAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Body");
        public Microsoft.CodeAnalysis.IOperation Body { get { return BodyAccessor(this.wrappedInstance); } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children { get { return ChildrenAccessor(this.wrappedInstance); } }

        /// <summary>
        /// Collection, IsAsynchronous, LoopControlVariable and NextVariables have accessors here
        /// but none in ILoopOperationWrapper, so they are lost after an implicit up-cast.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> CollectionAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Collection");
        public Microsoft.CodeAnalysis.IOperation Collection { get { return CollectionAccessor(this.wrappedInstance); } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> ContinueLabelAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "ContinueLabel");
        public Microsoft.CodeAnalysis.ILabelSymbol ContinueLabel { get { return ContinueLabelAccessor(this.wrappedInstance); } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> ExitLabelAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "ExitLabel");
        public Microsoft.CodeAnalysis.ILabelSymbol ExitLabel { get { return ExitLabelAccessor(this.wrappedInstance); } }

        /// <summary>
        /// ConstantValue, Kind, Syntax and Type are declared on IOperation, so they are read
        /// without an accessor; on a default wrapper the held reference is null and these reads
        /// throw NullReferenceException.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue { get { return this.wrappedInstance.ConstantValue; } }

        public Microsoft.CodeAnalysis.OperationKind Kind { get { return this.wrappedInstance.Kind; } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsAsynchronousAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsAsynchronous");
        public bool IsAsynchronous { get { return IsAsynchronousAccessor(this.wrappedInstance); } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        public bool IsImplicit { get { return IsImplicitAccessor(this.wrappedInstance); } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        public string Language { get { return LanguageAccessor(this.wrappedInstance); } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>> LocalsAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>>>(WrappedType, "Locals");
        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol> Locals { get { return LocalsAccessor(this.wrappedInstance); } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> LoopControlVariableAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "LoopControlVariable");
        public Microsoft.CodeAnalysis.IOperation LoopControlVariable { get { return LoopControlVariableAccessor(this.wrappedInstance); } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, LoopKind> LoopKindAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, LoopKind>>(WrappedType, "LoopKind");
        public LoopKind LoopKind { get { return LoopKindAccessor(this.wrappedInstance); } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>> NextVariablesAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "NextVariables");
        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation> NextVariables { get { return NextVariablesAccessor(this.wrappedInstance); } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        public Microsoft.CodeAnalysis.IOperation Parent { get { return ParentAccessor(this.wrappedInstance); } }

        public Microsoft.CodeAnalysis.SyntaxNode Syntax { get { return this.wrappedInstance.Syntax; } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel { get { return SemanticModelAccessor(this.wrappedInstance); } }

        public Microsoft.CodeAnalysis.ITypeSymbol Type { get { return this.wrappedInstance.Type; } }

        /// <summary>
        /// Built with CreateMethod rather than CreateProperty, so it yields an Action that passes
        /// the held instance and the visitor wrapper and returns nothing.
        /// </summary>
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");
        public void Accept(OperationVisitorWrapper visitor) { AcceptAccessor(this.wrappedInstance, visitor); }
        /// <summary>
        /// Returns null instead of throwing when IsInstance rejects the input; an accepted input
        /// goes on to From, which checks it again before wrapping.
        /// </summary>
        public static IForEachLoopOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (!IsInstance(instance))
            { return default(IForEachLoopOperationWrapper?); }
            else
            { return From(instance); }
        }
        public static IForEachLoopOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            // A null input gives a default wrapper rather than an exception, so callers may
            // receive a wrapper whose WrappedInstance is null.
            if (instance == null)
            { return default(IForEachLoopOperationWrapper); }
            else if (IsInstance(instance))
            { return new IForEachLoopOperationWrapper(instance); }
            // Reached only for a non-null instance that IsInstance rejected; the message names
            // that instance's runtime type.
            throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IForEachLoopOperation'");
        }

        /// <summary>
        /// Both From and FromOrDefault rely on this test, which hands the type check and this
        /// type's shared cache to CanWrap.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance)
        { return WrappedType.CanWrap(CanWrapCache, instance); }

        // Implicit/explicit cast operators
        public static implicit operator ILoopOperationWrapper(IForEachLoopOperationWrapper up) { return ILoopOperationWrapper.From(up.WrappedInstance); }
        /// <summary>
        /// Goes through From, so a loop wrapper holding a non-foreach loop throws
        /// InvalidCastException and a default one gives a default wrapper; the implicit conversion
        /// above likewise passes the same instance to ILoopOperationWrapper.From.
        /// </summary>
        public static explicit operator IForEachLoopOperationWrapper(ILoopOperationWrapper down) { return From(down.WrappedInstance); }
    }
}
