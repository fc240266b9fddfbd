/*
 * Reads bit flags on an Application to classify it, and picks the id to use for it. For a launch
 * chain this is the chain's first entry; otherwise it is the application's own id.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;

namespace NorveVia.Kis.UI.ApplicationControl.Service;

public static class ApplicationExtension
{
    private const ulong LaunchChainFlag = 0x200000ul;
    private const ulong HasDefaultMapFlag = 0x10000ul;

    public static bool IsLaunchChain(this Application application)
        => (application.Flags & LaunchChainFlag) != 0ul;

    public static bool IsTemplateApplication(this Application application)
        => (application.Flags & HasDefaultMapFlag) != 0ul;

    /// <summary>
    /// Indexes LaunchChain[0] only when the launch chain flag is set.
    /// </summary>
    public static ulong GetApplicationId(this Application application)
        => application.IsLaunchChain() ? application.LaunchChain[0] : application.Id;
}
