/*
 * Forwards TryParse to the static TryParse of the type Microsoft.CodeAnalysis.SarifVersionFacts,
 * looked up by name, through a delegate created once.
 */
namespace ObteLin.ShimLayer;

public static class SarifVersionFactsEx
{

    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.SarifVersionFacts");
    private static readonly TryParseAccessorDelegate TryParseAccessor = AccessorFactory.CreateStaticMethod<TryParseAccessorDelegate>(WrappedType, "TryParse");

    public static bool TryParse(string version, out SarifVersion result) =>
        TryParseAccessor(version, out result);

    /// <summary>
    /// Func and Action cannot declare out parameters, so this delegate type is needed to bind a
    /// method that writes result.
    /// </summary>
    private delegate bool TryParseAccessorDelegate(string version, out SarifVersion result);
}
