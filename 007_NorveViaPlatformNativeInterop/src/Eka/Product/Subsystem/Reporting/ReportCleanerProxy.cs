namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    /// <summary>
    /// Managed proxy over the native report cleaner; construction only forwards to BaseProxy.
    /// </summary>
    internal class ReportCleanerProxy : Details.BaseProxy, IReportCleaner
    {
        internal unsafe ReportCleanerProxy(NativeLayouts.IObject* @object,
                                           NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
