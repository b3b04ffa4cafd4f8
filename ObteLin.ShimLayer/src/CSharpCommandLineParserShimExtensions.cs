/*
 * Exposes the static Script member of CSharpCommandLineParser through a parameterless delegate
 * that AccessorFactory builds once, reached by calling get_Script().
 */
using System;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class CSharpCommandLineParserShimExtensions
{
    private static readonly Type WrappedType = typeof(CSharpCommandLineParser);
    private static readonly Func<CSharpCommandLineParser> ScriptAccessor = AccessorFactory.CreateStaticProperty<Func<CSharpCommandLineParser>>(WrappedType, "Script");

    public static CSharpCommandLineParser get_Script() =>
        ScriptAccessor();
}
