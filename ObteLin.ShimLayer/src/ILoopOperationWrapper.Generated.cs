/*
 * Presents an IOperation as a general loop operation, limited to the members that every loop
 * shares. It uses the same scheme as the foreach wrapper: the target type is resolved by name, one
 * delegate per member is built from it, and members that IOperation already declares are read
 * directly. It declares no cast operators of its own. The foreach wrapper converts to and from it,
 * and the implicit up-cast there calls this type's From.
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
    /// Holds one reference; default(ILoopOperationWrapper) wraps null, and it is also the result of
    /// an implicit up-cast from a default foreach wrapper.
    /// </summary>
    public struct ILoopOperationWrapper : IOperationWrapper, System.IEquatable<ILoopOperationWrapper>
    {

        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;
        /// <summary>
        /// Declared ahead of the accessor fields because static initializers run top to bottom and
        /// each accessor below reads this type.
        /// </summary>
        private static readonly System.Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ILoopOperation");
        /// <summary>
        /// Separate from the foreach wrapper's cache; each struct type keeps its own map and passes
        /// it to CanWrap.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();

        /// <summary>
        /// Reached only from From, after IsInstance has accepted the instance.
        /// </summary>
        private ILoopOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Microsoft.CodeAnalysis.IOperation WrappedInstance { get { return this.wrappedInstance; } }
        object IWrapper.WrappedInstance { get { return this.wrappedInstance; } }
        /// <summary>
        /// Matches the held instance's hash so that a wrapper and the raw operation hash alike;
        /// null yields 0.
        /// </summary>
        public override int GetHashCode() { return this.wrappedInstance?.GetHashCode() ?? 0; }
        /// <summary>
        /// Also true when compared with a foreach wrapper holding the same instance, or with the
        /// raw operation, because any IWrapper and the unwrapped instance are both accepted.
        /// </summary>
        public override bool Equals(object obj) { return
            (obj is IWrapper wrapper
            && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
            || object.Equals(this.wrappedInstance, obj); }
        /// <summary>
        /// Equality here depends only on the held reference, so the loop wrapper and the foreach
        /// wrapper built from one operation agree.
        /// </summary>
        public bool Equals(ILoopOperationWrapper other) { return object.Equals(this.wrappedInstance, other.wrappedInstance); }
        public static bool operator ==(ILoopOperationWrapper left, ILoopOperationWrapper right) { return object.Equals(left.wrappedInstance, right.wrappedInstance); }
        public static bool operator !=(ILoopOperationWrapper left, ILoopOperationWrapper right) { return !object.Equals(left.wrappedInstance, right.wrappedInstance); }

        /// <summary>
        /// Built once for this struct type from the resolved type and the literal member name; the
        /// name must match that type's member exactly.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> BodyAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Body");
        public Microsoft.CodeAnalysis.IOperation Body { get { return BodyAccessor(this.wrappedInstance); } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children { get { return ChildrenAccessor(this.wrappedInstance); } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> ContinueLabelAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "ContinueLabel");
        public Microsoft.CodeAnalysis.ILabelSymbol ContinueLabel { get { return ContinueLabelAccessor(this.wrappedInstance); } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> ExitLabelAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "ExitLabel");
        public Microsoft.CodeAnalysis.ILabelSymbol ExitLabel { get { return ExitLabelAccessor(this.wrappedInstance); } }

        /// <summary>
        /// These four members come from IOperation itself, so they need no delegate; they throw
        /// NullReferenceException on a default wrapper.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue { get { return this.wrappedInstance.ConstantValue; } }

        public Microsoft.CodeAnalysis.OperationKind Kind { get { return this.wrappedInstance.Kind; } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        public bool IsImplicit { get { return IsImplicitAccessor(this.wrappedInstance); } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        public string Language { get { return LanguageAccessor(this.wrappedInstance); } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>> LocalsAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>>>(WrappedType, "Locals");
        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol> Locals { get { return LocalsAccessor(this.wrappedInstance); } }

        /// <summary>
        /// The general loop wrapper shows which kind of loop it holds only through this member, so
        /// a caller can read it before trying the explicit cast to the foreach wrapper.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, LoopKind> LoopKindAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, LoopKind>>(WrappedType, "LoopKind");
        public LoopKind LoopKind { get { return LoopKindAccessor(this.wrappedInstance); } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        public Microsoft.CodeAnalysis.IOperation Parent { get { return ParentAccessor(this.wrappedInstance); } }

        public Microsoft.CodeAnalysis.SyntaxNode Syntax { get { return this.wrappedInstance.Syntax; } }

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel { get { return SemanticModelAccessor(this.wrappedInstance); } }

        public Microsoft.CodeAnalysis.ITypeSymbol Type { get { return this.wrappedInstance.Type; } }

        /// <summary>
        /// CreateMethod supplies an Action taking the held instance and the visitor wrapper, called
        /// once per Accept.
        /// </summary>
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");
        public void Accept(OperationVisitorWrapper visitor) { AcceptAccessor(this.wrappedInstance, visitor); }
        /// <summary>
        /// Gives null rather than an exception for a rejected input and otherwise defers to From.
        /// </summary>
        public static ILoopOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (!IsInstance(instance))
            { return default(ILoopOperationWrapper?); }
            else
            { return From(instance); }
        }
        public static ILoopOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            // Null becomes a default wrapper rather than an error, which is how a default foreach
            // wrapper up-casts without throwing.
            if (instance == null)
            { return default(ILoopOperationWrapper); }
            else if (IsInstance(instance))
            { return new ILoopOperationWrapper(instance); }
            // Thrown for a non-null instance that IsInstance rejects, naming its runtime type; the
            // implicit up-cast in the foreach wrapper would surface this exception.
            throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.ILoopOperation'");
        }

        /// <summary>
        /// From and FromOrDefault both rely on this test, which passes the type check and this
        /// type's cache to CanWrap.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance)
        { return WrappedType.CanWrap(CanWrapCache, instance); }

    }
}
