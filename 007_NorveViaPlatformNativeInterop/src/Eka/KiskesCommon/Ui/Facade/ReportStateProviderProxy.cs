namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade
{
    /// <summary>
    /// Managed proxy over the native report state provider; each call goes to the native object.
    /// </summary>
    internal class ReportStateProviderProxy : Details.BaseProxy, IReportStateProvider
    {
        internal unsafe ReportStateProviderProxy(NativeLayouts.IObject* @object,
                                                 NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        ResultCode IReportStateProvider.GetCurrentDatabasePath(out string @path) => throw Details.NativeObjectCall.Absent();
    }
}
