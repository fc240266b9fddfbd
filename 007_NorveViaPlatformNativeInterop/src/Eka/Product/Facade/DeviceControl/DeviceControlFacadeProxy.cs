/*
 * Implements IDeviceControlFacade on BaseProxy; each of its three explicit interface methods
 * throws the exception returned by NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl
{
  internal class DeviceControlFacadeProxy : BaseProxy, IDeviceControlFacade
  {
    internal unsafe DeviceControlFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

    /// <summary>
    /// Throws instead of returning a list, so callers never get a null or empty result from it.
    /// </summary>
    global::System.Collections.Generic.IList<DeviceInfo> IDeviceControlFacade.GetDevices(DevicesFilter filter) => throw NativeObjectCall.Absent();

    /// <summary>
    /// The out accessContainer is left unassigned because the method throws first.
    /// </summary>
    ResultCode IDeviceControlFacade.CreateEmergencyAccessContainer(DeviceInfo device, byte[] userSid, uint accessDuration, out DeviceEmergencyAccessContainer accessContainer) => throw NativeObjectCall.Absent();

    ResultCode IDeviceControlFacade.ActivateEmergencyAccessContainer(DeviceEmergencyAccessContainer accessContainer, byte[] userSid, out DeviceEmergencyAccessRule accessRule) => throw NativeObjectCall.Absent();
  }
}
