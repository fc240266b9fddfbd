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
        KLAiUserResources = 9,

        // Named by the rule editor's file and registry tab and the application manager's network
        // permission (by name); not pinned by the code: the next free values.
        RegistryResourcesTreeRoot,
        FilesResourcesTreeRoot,
        WordResourcesTreeRoot,
        ExcelResourcesTreeRoot,
        TrafficRuleTemplates
    };
}
