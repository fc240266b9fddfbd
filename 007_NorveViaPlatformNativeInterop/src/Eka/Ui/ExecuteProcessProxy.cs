/*
 * Adapts a native process launcher to IExecuteProcess via BaseProxy. ExecuteAsAdministrator throws
 * the NativeObjectCall.Absent() exception before reading filePath, args or timeoutMilliseconds, so
 * this proxy starts no process.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ui
{
    internal class ExecuteProcessProxy : BaseProxy, IExecuteProcess
    {
        internal unsafe ExecuteProcessProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        uint global::NorveVia.Platform.NativeInterop.Eka.Ui.IExecuteProcess.ExecuteAsAdministrator(string @filePath, string @args, uint @timeoutMilliseconds) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
