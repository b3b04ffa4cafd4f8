/*
 * Exposes CSharpSyntaxTree members that take per-tree diagnostic options through delegates that
 * AccessorFactory builds from a member name and a delegate signature: the DiagnosticOptions
 * getter, Create, ParseText and WithDiagnosticOptions. Each delegate is stored in a static
 * readonly field when the class is first used, so the lookup cost is paid once. After that, every
 * public method is a single forwarding call. All fields share WrappedType as their lookup target,
 * and arguments are passed straight through with no checks or defaults added here.
 */
using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Text;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Static so the public methods can be called directly or, for WithDiagnosticOptions, as an
    /// extension on a CSharpSyntaxTree instance.
    /// </summary>
    public static class CSharpSyntaxTreeShimExtensions
    {
        /// <summary>
        /// Static field initializers run in textual order, so this must stay above every accessor
        /// field; moved below them, each factory call would receive null for the type.
        /// </summary>
        private static readonly Type WrappedType = typeof(CSharpSyntaxTree);

        /// <summary>
        /// The generic argument fixes the delegate's shape: one CSharpSyntaxTree in, the options
        /// dictionary out.
        /// </summary>
        private static readonly Func<CSharpSyntaxTree, ImmutableDictionary<string, ReportDiagnostic>> DiagnosticOptionsAccessor =
            AccessorFactory.CreateProperty<Func<CSharpSyntaxTree, ImmutableDictionary<string, ReportDiagnostic>>>(WrappedType, "DiagnosticOptions");
        /// <summary>
        /// Named like a property getter but takes the tree as an ordinary argument, not as an
        /// extension receiver; it returns whatever the bound getter yields for that instance.
        /// </summary>
        public static ImmutableDictionary<string, ReportDiagnostic> get_DiagnosticOptions(CSharpSyntaxTree wrappedInstance)
        {
            return DiagnosticOptionsAccessor(wrappedInstance);
        }

        /// <summary>
        /// The name "Create" alone is ambiguous; the five-parameter delegate type is what tells
        /// this lookup apart from the six-parameter one below, so changing a parameter type or
        /// order here selects a different member or none.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, CSharpParseOptions, string, Encoding, ImmutableDictionary<string, ReportDiagnostic>, SyntaxTree> CreateAccessor_Overload2 =
            AccessorFactory.CreateStaticMethod<Func<CSharpSyntaxNode, CSharpParseOptions, string, Encoding, ImmutableDictionary<string, ReportDiagnostic>, SyntaxTree>>(WrappedType, "Create");
        [Obsolete("The diagnosticOptions parameter is obsolete due to performance problems, if you are passing non-null use CompilationOptions.SyntaxTreeOptionsProvider instead")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static SyntaxTree Create(CSharpSyntaxNode root, CSharpParseOptions options, string path, Encoding encoding, ImmutableDictionary<string, ReportDiagnostic> diagnosticOptions)
        {
            return CreateAccessor_Overload2(root, options, path, encoding, diagnosticOptions);
        }

        /// <summary>
        /// Same member name as the field above, plus a nullable bool for isGeneratedCode; a null
        /// value is forwarded unchanged rather than turned into false.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, CSharpParseOptions, string, Encoding, ImmutableDictionary<string, ReportDiagnostic>, bool?, SyntaxTree> CreateAccessor_Overload3 =
            AccessorFactory.CreateStaticMethod<Func<CSharpSyntaxNode, CSharpParseOptions, string, Encoding, ImmutableDictionary<string, ReportDiagnostic>, bool?, SyntaxTree>>(WrappedType, "Create");
        [Obsolete("The diagnosticOptions and isGeneratedCode parameters are obsolete due to performance problems, if you are using them use CompilationOptions.SyntaxTreeOptionsProvider instead")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static SyntaxTree Create(CSharpSyntaxNode root, CSharpParseOptions options, string path, Encoding encoding, ImmutableDictionary<string, ReportDiagnostic> diagnosticOptions, bool? isGeneratedCode)
        {
            return CreateAccessor_Overload3(root, options, path, encoding, diagnosticOptions, isGeneratedCode);
        }

        /// <summary>
        /// Four ParseText lookups share one name. Their delegate signatures differ by the text type
        /// (SourceText or string), by an Encoding after the path for string input, and by whether
        /// the nullable bool appears before the token.
        /// </summary>
        private static readonly Func<SourceText, CSharpParseOptions, string, ImmutableDictionary<string, ReportDiagnostic>, bool?, CancellationToken, SyntaxTree> ParseTextAccessor =
            AccessorFactory.CreateStaticMethod<Func<SourceText, CSharpParseOptions, string, ImmutableDictionary<string, ReportDiagnostic>, bool?, CancellationToken, SyntaxTree>>(WrappedType, "ParseText");
        [Obsolete("The diagnosticOptions and isGeneratedCode parameters are obsolete due to performance problems, if you are using them use CompilationOptions.SyntaxTreeOptionsProvider instead")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static SyntaxTree ParseText(SourceText text, CSharpParseOptions options, string path, ImmutableDictionary<string, ReportDiagnostic> diagnosticOptions, bool? isGeneratedCode, CancellationToken cancellationToken)
        {
            return ParseTextAccessor(text, options, path, diagnosticOptions, isGeneratedCode, cancellationToken);
        }

        /// <summary>
        /// Variant without isGeneratedCode: source text, options, path, diagnostic options and
        /// token, in exactly the order forwarded below.
        /// </summary>
        private static readonly Func<SourceText, CSharpParseOptions, string, ImmutableDictionary<string, ReportDiagnostic>, CancellationToken, SyntaxTree> ParseTextAccessor_Overload2 =
            AccessorFactory.CreateStaticMethod<Func<SourceText, CSharpParseOptions, string, ImmutableDictionary<string, ReportDiagnostic>, CancellationToken, SyntaxTree>>(WrappedType, "ParseText");
        [Obsolete("The diagnosticOptions parameter is obsolete due to performance problems, if you are passing non-null use CompilationOptions.SyntaxTreeOptionsProvider instead")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static SyntaxTree ParseText(SourceText text, CSharpParseOptions options, string path, ImmutableDictionary<string, ReportDiagnostic> diagnosticOptions, CancellationToken cancellationToken)
        {
            return ParseTextAccessor_Overload2(text, options, path, diagnosticOptions, cancellationToken);
        }

        /// <summary>
        /// String-input variant; the Encoding sits between path and diagnostic options, and the
        /// argument order in the call below must match this delegate's parameter order.
        /// </summary>
        private static readonly Func<string, CSharpParseOptions, string, Encoding, ImmutableDictionary<string, ReportDiagnostic>, bool?, CancellationToken, SyntaxTree> ParseTextAccessor_Overload4 =
            AccessorFactory.CreateStaticMethod<Func<string, CSharpParseOptions, string, Encoding, ImmutableDictionary<string, ReportDiagnostic>, bool?, CancellationToken, SyntaxTree>>(WrappedType, "ParseText");
        [Obsolete("The diagnosticOptions and isGeneratedCode parameters are obsolete due to performance problems, if you are using them use CompilationOptions.SyntaxTreeOptionsProvider instead")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static SyntaxTree ParseText(string text, CSharpParseOptions options, string path, Encoding encoding, ImmutableDictionary<string, ReportDiagnostic> diagnosticOptions, bool? isGeneratedCode, CancellationToken cancellationToken)
        {
            return ParseTextAccessor_Overload4(text, options, path, encoding, diagnosticOptions, isGeneratedCode, cancellationToken);
        }

        /// <summary>
        /// Same as the field above minus the nullable bool, so its delegate has one fewer parameter
        /// before the cancellation token.
        /// </summary>
        private static readonly Func<string, CSharpParseOptions, string, Encoding, ImmutableDictionary<string, ReportDiagnostic>, CancellationToken, SyntaxTree> ParseTextAccessor_Overload5 =
            AccessorFactory.CreateStaticMethod<Func<string, CSharpParseOptions, string, Encoding, ImmutableDictionary<string, ReportDiagnostic>, CancellationToken, SyntaxTree>>(WrappedType, "ParseText");
        [Obsolete("The diagnosticOptions parameter is obsolete due to performance problems, if you are passing non-null use CompilationOptions.SyntaxTreeOptionsProvider instead")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static SyntaxTree ParseText(string text, CSharpParseOptions options, string path, Encoding encoding, ImmutableDictionary<string, ReportDiagnostic> diagnosticOptions, CancellationToken cancellationToken)
        {
            return ParseTextAccessor_Overload5(text, options, path, encoding, diagnosticOptions, cancellationToken);
        }

        /// <summary>
        /// Bound with CreateMethod rather than CreateStaticMethod, so the delegate takes the target
        /// tree as its first argument, followed by the new options dictionary.
        /// </summary>
        private static readonly Func<CSharpSyntaxTree, ImmutableDictionary<string, ReportDiagnostic>, SyntaxTree> WithDiagnosticOptionsAccessor =
            AccessorFactory.CreateMethod<Func<CSharpSyntaxTree, ImmutableDictionary<string, ReportDiagnostic>, SyntaxTree>>(WrappedType, "WithDiagnosticOptions");
        [Obsolete("Obsolete due to performance problems, use CompilationOptions.SyntaxTreeOptionsProvider instead")]
        public static SyntaxTree WithDiagnosticOptions(this CSharpSyntaxTree wrappedInstance, ImmutableDictionary<string, ReportDiagnostic> options)
        {
            // The result is typed as the base SyntaxTree, not CSharpSyntaxTree, so callers that
            // need the C# tree type must cast it.
            return WithDiagnosticOptionsAccessor(wrappedInstance, options);
        }
    }
}
