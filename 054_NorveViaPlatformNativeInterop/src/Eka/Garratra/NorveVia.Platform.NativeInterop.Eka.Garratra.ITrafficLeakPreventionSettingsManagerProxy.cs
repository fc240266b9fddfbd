/*
 * Presents an eka.IObject pointer as ITrafficLeakPreventionSettingsManager; both pointers go to
 * BaseProxy, and SetState and GetState both throw the exception that NativeObjectCall.Absent()
 * returns.
 */
using eka;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    internal class TrafficLeakPreventionSettingsManagerProxy : BaseProxy, ITrafficLeakPreventionSettingsManager
    {
        internal unsafe TrafficLeakPreventionSettingsManagerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// The enable argument is not read before the throw.
        /// </summary>
        ResultCode ITrafficLeakPreventionSettingsManager.SetState(bool enable) => throw NativeObjectCall.Absent();

        bool ITrafficLeakPreventionSettingsManager.GetState() => throw NativeObjectCall.Absent();
    }
}
