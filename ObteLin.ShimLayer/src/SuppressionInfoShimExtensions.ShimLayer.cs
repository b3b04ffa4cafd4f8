/*
 * Reads the ProgrammaticSuppressions property of SuppressionInfo through a delegate built from its
 * name, returning the suppressions as an immutable array of SuppressionWrapper.
 * get_ProgrammaticSuppressions takes the info as a plain argument, not as an extension receiver.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Diagnostics;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public static class SuppressionInfoShimExtensions
    {
        public static System.Collections.Immutable.ImmutableArray<SuppressionWrapper> get_ProgrammaticSuppressions(Microsoft.CodeAnalysis.Diagnostics.SuppressionInfo wrappedInstance) =>
            ProgrammaticSuppressionsAccessor(wrappedInstance);

        /// <summary>
        /// Must stay above the accessor, because static fields initialize in declaration order.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.Diagnostics.SuppressionInfo);
        private static readonly Func<Microsoft.CodeAnalysis.Diagnostics.SuppressionInfo, System.Collections.Immutable.ImmutableArray<SuppressionWrapper>> ProgrammaticSuppressionsAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.Diagnostics.SuppressionInfo, System.Collections.Immutable.ImmutableArray<SuppressionWrapper>>>(WrappedType, "ProgrammaticSuppressions");
    }
}
