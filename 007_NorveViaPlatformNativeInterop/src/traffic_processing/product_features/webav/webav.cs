/*
 * Declares two opaque fixed-size blocks that match native C++ types; managed code sees no members
 * and can only copy or pass them whole.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace traffic_processing.product_features.webav
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 120)]
    internal struct UrlAdvisorSettings
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    [NativeCppClass]
    internal struct WebCheckerSettings
    {
        private int storage;
    }
}
