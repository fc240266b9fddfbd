// Native entry points of the optional promo page that CustomizedNotificationData reads, declared as the
// other optional entry points are (054 WifiProtection/Module1.Optional.ka.cs).
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalEmpty(eka.OptionalPromoPage* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ipm.RecommendationPromoPage* GetOptionalValue(eka.OptionalPromoPage* p0);
}
