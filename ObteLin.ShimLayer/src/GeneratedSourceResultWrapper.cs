/*
 * Holds an object of the type that TypeRegister.LatestType resolves for the name
 * Microsoft.CodeAnalysis.GeneratedSourceResult, and reads its HintName, SourceText and SyntaxTree
 * through delegates that AccessorFactory builds once for the struct. From checks an object with
 * IsInstance before storing it. IsInstance calls CanWrap with a cache shared by all values of this
 * struct. Equality and hashing defer entirely to the wrapped object.
 */
#pragma warning disable

using System;
using System.Collections.Concurrent;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer;

[System.Runtime.CompilerServices.CompilerGenerated]
public struct GeneratedSourceResultWrapper : IWrapper, IEquatable<GeneratedSourceResultWrapper>
{
    /// <summary>
    /// Static initializers run in textual order, so this field must stay above the accessor fields
    /// that pass it to AccessorFactory; moved below them, those fields would read null.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.GeneratedSourceResult", null);
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();

    private readonly object wrappedInstance;

    private GeneratedSourceResultWrapper(object wrappedInstance)
    {
        this.wrappedInstance = wrappedInstance;
    }

    public object WrappedInstance => wrappedInstance;
    object IWrapper.WrappedInstance => wrappedInstance;

    public override int GetHashCode() =>
        wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so this is true when obj is any IWrapper holding an equal
    /// instance, or when obj itself equals the wrapped instance. Two default wrappers compare equal
    /// because the static Equals treats two nulls as equal.
    /// </summary>
    public override bool Equals(object obj) =>
        obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) || Equals(wrappedInstance, obj);

    public bool Equals(GeneratedSourceResultWrapper other) =>
        Equals(wrappedInstance, other.wrappedInstance);

    public static bool operator ==(GeneratedSourceResultWrapper left, GeneratedSourceResultWrapper right) =>
        Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(GeneratedSourceResultWrapper left, GeneratedSourceResultWrapper right) =>
        !Equals(left.wrappedInstance, right.wrappedInstance);

    /// <summary>
    /// nameof yields "HintName", so the wrapper property's own name is the member name looked up on
    /// WrappedType; renaming the property changes the lookup.
    /// </summary>
    private static readonly Func<object, string> HintNameAccessor = AccessorFactory.CreateProperty<Func<object, string>>(WrappedType, nameof(HintName));
    public string HintName => HintNameAccessor(wrappedInstance);

    private static readonly Func<object, Microsoft.CodeAnalysis.Text.SourceText> SourceTextAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.Text.SourceText>>(WrappedType, nameof(SourceText));
    public Microsoft.CodeAnalysis.Text.SourceText SourceText => SourceTextAccessor(wrappedInstance);

    private static readonly Func<object, Microsoft.CodeAnalysis.SyntaxTree> SyntaxTreeAccessor = AccessorFactory.CreateProperty<Func<object, Microsoft.CodeAnalysis.SyntaxTree>>(WrappedType, nameof(SyntaxTree));
    public Microsoft.CodeAnalysis.SyntaxTree SyntaxTree => SyntaxTreeAccessor(wrappedInstance);

    /// <summary>
    /// A null argument returns default rather than throwing, so From(null) == From(null) is true
    /// and its hash code is 0. A non-null object that IsInstance rejects raises
    /// InvalidCastException naming its runtime type.
    /// </summary>
    public static GeneratedSourceResultWrapper From(object instance)
    {
        if (instance is null)
        {
            return default;
        }

        if (IsInstance(instance))
        {
            return new GeneratedSourceResultWrapper(instance);
        }
        else
        {
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.GeneratedSourceResult'");
        }
    }

    public static bool IsInstance(object instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);
}
