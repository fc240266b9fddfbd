/*
 * Presents a native eka.IObject as IKsnNotificationsControl through BaseProxy, with one explicit
 * interface method.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    internal class KsnNotificationsControlProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IKsnNotificationsControl
    {
        unsafe internal KsnNotificationsControlProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Returns no bool: whatever the segment and name, it throws the exception from
        /// NativeObjectCall.Absent().
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsnNotificationsControl.AcceptSwitchKsnRegionNotification(global::NorveVia.Platform.NativeInterop.Eka.Bl.KsnSegment @ksnSegment, string @ksnSegmentName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
