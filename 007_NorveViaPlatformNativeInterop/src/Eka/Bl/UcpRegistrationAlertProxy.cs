/*
 * Wraps a native object as IUcpRegistrationAlert through BaseProxy. EnableAlertSchedule throws the
 * exception from NativeObjectCall.Absent() for every UcpRegistrationAlertScheduleType value, so it
 * never reports true or false.
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class UcpRegistrationAlertProxy : Details.BaseProxy, IUcpRegistrationAlert
    {
        unsafe internal UcpRegistrationAlertProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUcpRegistrationAlert.EnableAlertSchedule(global::NorveVia.Platform.NativeInterop.Eka.Bl.UcpRegistrationAlertScheduleType @scheduleType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
