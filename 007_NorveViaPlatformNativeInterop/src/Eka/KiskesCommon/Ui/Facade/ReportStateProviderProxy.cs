namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade
{
    /// <summary>
    /// Managed proxy over the native report state provider; it adds nothing beyond BaseProxy.
    /// </summary>
    internal class ReportStateProviderProxy : Details.BaseProxy, IReportStateProvider
    {
        internal unsafe ReportStateProviderProxy(NativeLayouts.IObject* @object,
                                                 NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
