namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    /// <summary>
    /// Root identifiers of the resource tree; pass these to GetResources.
    /// </summary>
    public enum WellKnownResource : uint
    {
        KLRoot = 0,
        KLNetwork = 1,
        KLWebServices = 2,
        KLPrivileges = 3,
        KLPrivateData = 4,
        KLSystemData = 5,
        KLProcessContainers = 6,
        KLResExludeList = 7,
        KLAiDefaultResources = 8,
        KLAiUserResources = 9
    };
}
