namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade
{
    /// <summary>
    /// Managed proxy over the native report cleaner; each call goes to the native object.
    /// </summary>
    internal class ReportCleanerProxyProxy : Details.BaseProxy, IReportCleanerProxy
    {
        internal unsafe ReportCleanerProxyProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        ResultCode IReportCleanerProxy.CleanAll() => throw Details.NativeObjectCall.Absent();

        bool IReportCleanerProxy.CleanSync(global::System.Collections.Generic.IList<string> @tableNames) => throw Details.NativeObjectCall.Absent();
    }
}
