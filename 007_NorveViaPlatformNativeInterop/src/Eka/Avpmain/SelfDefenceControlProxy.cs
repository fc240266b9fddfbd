/*
 * Presents a native object as ISelfDefenceControl through BaseProxy. Each member is an explicit
 * interface implementation, so it can only be reached through an ISelfDefenceControl reference.
 * Each one throws the exception built by NativeObjectCall.Absent() instead of returning, so
 * callers get no bool or ResultCode from this class and must handle that exception.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Avpmain
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Module is responsible for self defence<br/>
    /// It enables or disables protection against murware
    /// and allows temporally stop protection.<br/>
    /// </summary>
    internal class SelfDefenceControlProxy : BaseProxy,  ISelfDefenceControl
    {
        /// <summary>
        /// Hands the native object and the service locator to BaseProxy. This class declares no
        /// fields of its own.
        /// </summary>
        unsafe internal SelfDefenceControlProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.StartEventProcessor() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// This body throws like every member here, so enableDefence is never read and no state
        /// change is reported back.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.SetState(bool @enableDefence) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// pidList is taken as a list of 64-bit ids. The body never reads it before throwing.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.SetProcessesProtection(global::System.Collections.Generic.IList<long> @pidList, bool @enableDefence) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.EnableScreenshotProtection(long @wnd) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.DisableScreenshotProtection() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.RegisterInvisibleProcess(long @pid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.GetState() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.IsKlifAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// Unlike its bool neighbours this member returns a ResultCode, but the throw means no code
        /// value ever reaches the caller.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.IsFileProtected(string @fileName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.SetFileReadProtection(string @filePath, bool @enable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.IsFileReadable(string @filePath) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.SetPreventControlFromRAT(bool @preventControl) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// Both flags are passed by ref. The body throws before assigning either one, so the
        /// caller's variables keep the values they held.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.GetServicePPLState(ref bool @enable, ref bool @isNeedReboot) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.SetServicePPLState(bool @enable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The Start and Stop session members below are separate calls with no shared state in this
        /// class, so nothing here enforces that they are paired.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.StartScreenshotProtectionSession() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.StopScreenshotProtectionSession() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The Rect type comes from SystemInterceptors.ScreenshotProtectionManager. The body throws
        /// before the value is used.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Avpmain.ISelfDefenceControl.UpdateProtectedRect(global::NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.ScreenshotProtectionManager.Rect @rect) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
