/*
 * Adds three extension properties to Roslyn's ForEachStatementInfo: IsAsynchronous and the
 * awaitable infos for MoveNext and Dispose. Each is read through a delegate bound by member name
 * when the class is initialized.
 */
using System;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer.Common;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis;

namespace ObteLin.ShimLayer
{
    public static class ForEachStatementInfoShimExtensions
    {
        /// <summary>
        /// Kept above the accessor fields because static initializers run in textual order and each
        /// of them reads this type.
        /// </summary>
        private static readonly Type WrappedType = typeof(ForEachStatementInfo);
        private static readonly Func<ForEachStatementInfo, AwaitExpressionInfo> DisposeAwaitableInfoAccessor =
            AccessorFactory.CreateProperty<Func<ForEachStatementInfo, AwaitExpressionInfo>>(WrappedType, "DisposeAwaitableInfo");
        private static readonly Func<ForEachStatementInfo, bool> IsAsynchronousAccessor =
            AccessorFactory.CreateProperty<Func<ForEachStatementInfo, bool>>(WrappedType, "IsAsynchronous");
        private static readonly Func<ForEachStatementInfo, AwaitExpressionInfo> MoveNextAwaitableInfoAccessor =
            AccessorFactory.CreateProperty<Func<ForEachStatementInfo, AwaitExpressionInfo>>(WrappedType, "MoveNextAwaitableInfo");

        /// <summary>
        /// Each property forwards its receiver to its delegate. No value is cached, so every read
        /// calls through the delegate again.
        /// </summary>
        extension(ForEachStatementInfo wrappedInstance)
        {
            public AwaitExpressionInfo DisposeAwaitableInfo =>
                DisposeAwaitableInfoAccessor(wrappedInstance);
            public bool IsAsynchronous =>
                IsAsynchronousAccessor(wrappedInstance);
            public AwaitExpressionInfo MoveNextAwaitableInfo =>
                MoveNextAwaitableInfoAccessor(wrappedInstance);
        }
    }
}
