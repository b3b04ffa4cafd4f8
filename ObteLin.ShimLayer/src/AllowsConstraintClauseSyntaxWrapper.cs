namespace ObteLin.ShimLayer;

/// <summary>
/// Wraps a AllowsConstraintClauseSyntax node, whose type is resolved by name at run time, so the
/// layer compiles against a compiler that may not define it. A default instance holds null.
/// </summary>
public readonly struct AllowsConstraintClauseSyntaxWrapper : IWrapper
{
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.AllowsConstraintClauseSyntax");
    /// <summary>
    /// Caches per runtime type whether it can be wrapped, so repeated IsInstance calls skip the
    /// type test. It is concurrent because analyzers may run on several threads.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
    private readonly CSharpSyntaxNode wrappedInstance;

    private AllowsConstraintClauseSyntaxWrapper(CSharpSyntaxNode wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public CSharpSyntaxNode WrappedInstance => wrappedInstance;
    object IWrapper.WrappedInstance => wrappedInstance;

    /// <summary>
    /// Null input gives a default wrapper rather than an exception, while an instance of another
    /// type throws InvalidCastException naming its runtime type.
    /// </summary>
    public static AllowsConstraintClauseSyntaxWrapper From(SyntaxNode instance) =>
        instance is null
            ? default
            : IsInstance(instance)
                ? new AllowsConstraintClauseSyntaxWrapper((CSharpSyntaxNode)instance)
                : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.CSharp.Syntax.AllowsConstraintClauseSyntax'");

    public static bool IsInstance(SyntaxNode instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);
}
