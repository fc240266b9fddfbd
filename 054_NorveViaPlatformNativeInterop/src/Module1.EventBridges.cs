/*
 * Native-callable event handlers that forward callbacks from unmanaged stub objects to managed
 * listener interfaces, plus setters that replace the managed object behind a stub. Each On...
 * method looks at the slot 8 bytes into its stub and resolves the managed interface from it
 * through a helper chosen by interface type. Where needed, it converts the native arguments, calls
 * the listener and maps its bool answer to an int status. The status is 0 when handled, 1 when not
 * handled or when no listener is resolved, and 0x80000072 when the call throws. Each Set...Target
 * method reads a GCHandle from that same slot and assigns a new Target to it. Exceptions raised
 * inside the try blocks go to NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

internal partial class Module1
{
    /// <summary>
    /// Forwards a channel-enabled notice to the trace-control listener. The status comes from the
    /// listener's bool: for example, OnChannelEnabled returning true gives (RtlSuccessCode)0, so 0
    /// goes back to native code, and false gives 1. The other On... methods in this class follow
    /// the same four steps: resolve, convert, call, map.
    /// </summary>
    internal static unsafe int OnTraceChannelEnabled(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.TraceControlEventsStub* a, eka.qh channelId, uint traceLevel)
        {
            // The stub pointer is offset by 8 bytes and that slot's address, not its contents, is
            // passed to hcx; the Set...Target methods read the same offset.
            NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControlEvents c = hcx((NorveVia.UI.Clr.wh*)((nint)a + 8));
            // A null listener yields 1, the same code as an unhandled event, so the native caller
            // cannot tell "no listener" from "listener declined". The resolve step sits outside
            // the try, so an exception from hcx is not turned into 0x80000072.
            if (c == null)
                return 1;
            try
            {
                // The channel id is converted inside the try, so a failing hqe conversion also
                // ends in the exception policy and the failure status.
                NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ChannelId result = hqe(channelId);
                bool handled = c.OnChannelEnabled(result, traceLevel);
                // Only the bool is used; any other outcome of the listener call surfaces solely as
                // an exception.
                eka.result_code.RtlSuccessCode result_1 = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result_1;
            }
            catch (Exception ex)
            {
                // If the policy call returns, control falls through to the failure status below.
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            // 0x80000072U is 2147483762 as a uint; the unchecked cast wraps it to the negative int
            // -2147483534. The keyword is required because the constant does not fit an int.
            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Same dispatch as OnTraceChannelEnabled, without a trace level; the listener gets only the
    /// converted channel id.
    /// </summary>
    internal static unsafe int OnTraceChannelDisabled(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.TraceControlEventsStub* a, eka.qh channelId)
        {
            NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControlEvents c = hcx((NorveVia.UI.Clr.wh*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                // hqe runs as an argument expression, still inside the try.
                bool handled = c.OnChannelDisabled(hqe(channelId));
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Takes no event data, so the status depends only on whether a listener resolves and what
    /// OnUpdateTracerConfig returns.
    /// </summary>
    internal static unsafe int OnUpdateTracerConfig(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.TraceControlEventsStub* a)
        {
            NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControlEvents c = hcx((NorveVia.UI.Clr.wh*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                bool handled = c.OnUpdateTracerConfig();
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// The three send-files callbacks share one stub type and resolve their listener through hct on
    /// the slot at offset 8.
    /// </summary>
    internal static unsafe int OnSendFilesCompleted(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.SendFilesCallbackStub* a, eka.qi sendError)
        {
            NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback c = hct((wg*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                // The native send error is converted by hqf before the listener sees it.
                bool handled = c.OnSendCompleted(hqf(sendError));
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// totalPercent is passed through unchanged with no range check here, so any uint the native
    /// side sends reaches OnSendProgress.
    /// </summary>
    internal static unsafe int OnSendFilesProgress(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.SendFilesCallbackStub* a, uint totalPercent)
        {
            NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback c = hct((wg*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                bool handled = c.OnSendProgress(totalPercent);
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    internal static unsafe int OnSendFilesStateChanged(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.SendFilesCallbackStub* a, eka.qj state)
        {
            NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback c = hct((wg*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                // hqg converts the native state value inside the try.
                bool handled = c.OnSendStateChanged(hqg(state));
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Delivers a report type plus a native file list to the collection observer resolved by hcp.
    /// </summary>
    internal static unsafe int OnReportingFilesCollected(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ReportingFilesCollectionObserverStub* a, eka.oo reportType, eka.types.sm* fileList)
        {
            NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IReportingFilesCollectionObserver c = hcp((wf*)((nint)a + 8));
            if (c == null)
                return 1;
            // idm converts the file list before the try begins, so an exception while building the
            // list leaves this method instead of producing 0x80000072. The list is built even
            // though only the listener call below is guarded.
            IList<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ReportFile> d = idm(fileList);
            try
            {
                // hlk converts the report type as an argument, inside the try, after the file list
                // already exists.
                bool handled = c.OnReportingFilesCollected(hlk(reportType), d);
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Routes a native cancel request to the managed ICancellable resolved by hcl.
    /// </summary>
    internal static unsafe int OnCancel(NorveVia.Platform.NativeInterop.Eka.CancellableStub* a)
        {
            NorveVia.Platform.NativeInterop.Eka.ICancellable c = hcl((we*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                // The bool from Cancel maps the same way: true to 0, false to 1.
                bool handled = c.Cancel();
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Replaces the managed object behind an error-report stub. It reads the handle value stored at
    /// offset 8 and assigns the new object as its Target. No status is returned, and nothing here
    /// catches exceptions.
    /// </summary>
    internal static unsafe void SetErrorReportNotificationsTarget(NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.ErrorReportNotificationsStub* a, NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IErrorReportNotifications @object)
        {
            // Reads 4 bytes at offset 8 as an int and widens them into a pointer-sized value,
            // which new IntPtr(int) sign-extends.
            nint handle = new IntPtr(*(int*)((nint)a + 8));
            // The explicit conversion goes through GCHandle.FromIntPtr, which throws
            // InvalidOperationException for a zero value.
            GCHandle gch = (GCHandle)handle;
            // Assigning Target swaps the referenced object in place; this method neither allocates
            // nor frees the handle, so its lifetime is managed by whoever created it.
            gch.Target = @object;
        }

    /// <summary>
    /// Tells the error-report listener resolved by hci that a report was created, passing its type
    /// and folder path.
    /// </summary>
    internal static unsafe int OnErrorReportCreated(NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.ErrorReportNotificationsStub* a, eka.qp reportType, eka.types.cg* filesFodlerPath)
        {
            NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IErrorReportNotifications c = hci((NorveVia.UI.Clr.vy*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                // The native string is converted by gfw first, then the report type by hqo; both
                // run inside the try, so either failing yields the exception status.
                string folderPath = gfw(filesFodlerPath);
                NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.ReportType result = hqo(reportType);
                bool handled = c.OnErrorReportCreated(result, folderPath);
                eka.result_code.RtlSuccessCode result_1 = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result_1;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Completion callback for a registration QR-code request; hqp converts the native result
    /// structure for the listener resolved by hce.
    /// </summary>
    internal static unsafe int OnRegistrationQrCodeRequestComplete(NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode.RegistrationQrCodeRequestCallbackStub* a, ucp.qrcode.RegistrationQrCodeRequestResult* info)
        {
            NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode.IRegistrationQrCodeRequestCallback c = hce((vx*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                bool handled = c.OnRegistrationQrCodeRequestComplete(hqp(info));
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Error callback for the same request. The native int result is passed to the listener
    /// unchanged, and the converted info goes alongside it.
    /// </summary>
    internal static unsafe int OnRegistrationQrCodeRequestError(NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode.RegistrationQrCodeRequestCallbackStub* a, int result, ucp.qrcode.RegistrationQrCodeRequestError* info)
        {
            NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode.IRegistrationQrCodeRequestCallback c = hce((vx*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                // The info is converted before the call so the listener receives a managed
                // RegistrationQrCodeRequestError; the local is named info_1 to avoid clashing with
                // the pointer parameter.
                NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode.RegistrationQrCodeRequestError info_1 = hqq(info);
                bool handled = c.OnRegistrationQrCodeRequestError(result, info_1);
                // result_1 holds the mapped status; the incoming result parameter does not
                // influence the returned value.
                eka.result_code.RtlSuccessCode result_1 = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result_1;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Same handle-swap pattern as SetErrorReportNotificationsTarget, for the anti-banner stub
    /// whose events OnAntiBannerStateChanged resolves through hcc from the same offset.
    /// </summary>
    internal static unsafe void SetAntiBannerStateEventsTarget(NorveVia.Platform.NativeInterop.Eka.Garratra.AntiBannerStateEventsStub* a, NorveVia.Platform.NativeInterop.Eka.Garratra.IAntiBannerStateEvents @object)
        {
            nint handle = new IntPtr(*(int*)((nint)a + 8));
            GCHandle gch = (GCHandle)handle;
            gch.Target = @object;
        }

    /// <summary>
    /// The state arrives as a pointer; it is dereferenced inside the try, and the resulting value
    /// is converted by hqt.
    /// </summary>
    internal static unsafe int OnAntiBannerStateChanged(NorveVia.Platform.NativeInterop.Eka.Garratra.AntiBannerStateEventsStub* a, eka.qr* state)
        {
            NorveVia.Platform.NativeInterop.Eka.Garratra.IAntiBannerStateEvents c = hcc((NorveVia.UI.Clr.vv*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                bool handled = c.OnAntiBannerStateChanged(hqt(*state));
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Handle-swap setter for the anti-tracking stub, paired with OnAntiTrackingStateChanged, which
    /// reads the same slot.
    /// </summary>
    internal static unsafe void SetAntiTrackingStateEventsTarget(NorveVia.Platform.NativeInterop.Eka.Garratra.AntiTrackingStateEventsStub* a, NorveVia.Platform.NativeInterop.Eka.Garratra.IAntiTrackingStateEvents @object)
        {
            nint handle = new IntPtr(*(int*)((nint)a + 8));
            GCHandle gch = (GCHandle)handle;
            gch.Target = @object;
        }

    internal static unsafe int OnAntiTrackingStateChanged(NorveVia.Platform.NativeInterop.Eka.Garratra.AntiTrackingStateEventsStub* a, eka.qs* state)
        {
            // hca resolves the anti-tracking listener from the address of the slot at offset 8.
            NorveVia.Platform.NativeInterop.Eka.Garratra.IAntiTrackingStateEvents c = hca((NorveVia.UI.Clr.vu*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                // *state is read only after a listener has resolved, so a null listener returns 1
                // without touching the state pointer.
                bool handled = c.OnAntiTrackingStateChanged(hqu(*state));
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Handle-swap setter for the known-infrastructure-problems stub; OnInfraProblemPublished and
    /// OnInfraProblemRevoked resolve through hby from this slot.
    /// </summary>
    internal static unsafe void SetKnownInfraProblemsEventsTarget(NorveVia.Platform.NativeInterop.Eka.Garratra.KnownInfraProblemsEventsStub* a, NorveVia.Platform.NativeInterop.Eka.Garratra.IKnownInfraProblemsEvents @object)
        {
            nint handle = new IntPtr(*(int*)((nint)a + 8));
            GCHandle gch = (GCHandle)handle;
            gch.Target = @object;
        }

    internal static unsafe int OnInfraProblemPublished(NorveVia.Platform.NativeInterop.Eka.Garratra.KnownInfraProblemsEventsStub* a, eka.qt* problem)
        {
            NorveVia.Platform.NativeInterop.Eka.Garratra.IKnownInfraProblemsEvents c = hby((NorveVia.UI.Clr.vt*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                // The problem pointer is dereferenced and converted by hqv inside the try.
                bool handled = c.OnInfraProblemPublished(hqv(*problem));
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Revocation carries no data; the listener decides the status alone.
    /// </summary>
    internal static unsafe int OnInfraProblemRevoked(NorveVia.Platform.NativeInterop.Eka.Garratra.KnownInfraProblemsEventsStub* a)
        {
            NorveVia.Platform.NativeInterop.Eka.Garratra.IKnownInfraProblemsEvents c = hby((NorveVia.UI.Clr.vt*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                bool handled = c.OnInfraProblemRevoked();
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Handle-swap setter for the known-other-account stub used by OnKnownOtherAccount.
    /// </summary>
    internal static unsafe void SetKnownOtherAccountEventsTarget(NorveVia.Platform.NativeInterop.Eka.Garratra.KnownOtherAccountEventsStub* a, NorveVia.Platform.NativeInterop.Eka.Garratra.IKnownOtherAccountEvents @object)
        {
            nint handle = new IntPtr(*(int*)((nint)a + 8));
            GCHandle gch = (GCHandle)handle;
            gch.Target = @object;
        }

    internal static unsafe int OnKnownOtherAccount(NorveVia.Platform.NativeInterop.Eka.Garratra.KnownOtherAccountEventsStub* a, eka.types.cg* account)
        {
            NorveVia.Platform.NativeInterop.Eka.Garratra.IKnownOtherAccountEvents c = hbw((NorveVia.UI.Clr.vs*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                // gfw turns the native account string into a managed string before the listener
                // call, both inside the try.
                string managedAccount = gfw(account);
                bool handled = c.OnKnownOtherAccount(managedAccount);
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Handle-swap setter for the forced-switch detection stub.
    /// </summary>
    internal static unsafe void SetVpnProviderForcedSwitchEventsTarget(NorveVia.Platform.NativeInterop.Eka.Garratra.VpnProviderForcedSwitchEventsStub* a, NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderForcedSwitchEvents @object)
        {
            nint handle = new IntPtr(*(int*)((nint)a + 8));
            GCHandle gch = (GCHandle)handle;
            gch.Target = @object;
        }

    /// <summary>
    /// Forwards a detected VPN provider switch; hqz converts the info, the same helper the scenario
    /// events below use.
    /// </summary>
    internal static unsafe int OnVpnProviderSwitchDetected(NorveVia.Platform.NativeInterop.Eka.Garratra.VpnProviderForcedSwitchEventsStub* a, garratra.VpnProviderForcedSwitchInfo* info)
        {
            NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderForcedSwitchEvents c = hbp((NorveVia.UI.Clr.vp*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                bool handled = c.OnVpnProviderSwitchDetected(hqz(info));
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Handle-swap setter for the forced-switch scenario stub, whose three events resolve through
    /// hbn.
    /// </summary>
    internal static unsafe void SetVpnProviderForcedSwitchScenarioEventsTarget(NorveVia.Platform.NativeInterop.Eka.Garratra.VpnProviderForcedSwitchScenarioEventsStub* a, NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderForcedSwitchScenarioEvents @object)
        {
            nint handle = new IntPtr(*(int*)((nint)a + 8));
            GCHandle gch = (GCHandle)handle;
            gch.Target = @object;
        }

    /// <summary>
    /// Start of the switch scenario; the info pointer is converted by hqz and passed to
    /// OnSwitchStarted.
    /// </summary>
    internal static unsafe int OnForcedSwitchStarted(NorveVia.Platform.NativeInterop.Eka.Garratra.VpnProviderForcedSwitchScenarioEventsStub* a, garratra.VpnProviderForcedSwitchInfo* info)
        {
            NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderForcedSwitchScenarioEvents c = hbn((NorveVia.UI.Clr.vo*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                bool handled = c.OnSwitchStarted(hqz(info));
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Mid-scenario update; the conversion and status mapping match OnForcedSwitchStarted, only the
    /// listener method differs.
    /// </summary>
    internal static unsafe int OnForcedSwitchInfoUpdated(NorveVia.Platform.NativeInterop.Eka.Garratra.VpnProviderForcedSwitchScenarioEventsStub* a, garratra.VpnProviderForcedSwitchInfo* info)
        {
            NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderForcedSwitchScenarioEvents c = hbn((NorveVia.UI.Clr.vo*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                bool handled = c.OnSwitchInfoUpdated(hqz(info));
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// End of the scenario, with no data; the status depends only on OnSwitchCompleted.
    /// </summary>
    internal static unsafe int OnForcedSwitchCompleted(NorveVia.Platform.NativeInterop.Eka.Garratra.VpnProviderForcedSwitchScenarioEventsStub* a)
        {
            NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderForcedSwitchScenarioEvents c = hbn((NorveVia.UI.Clr.vo*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                bool handled = c.OnSwitchCompleted();
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Handle-swap setter for the free-mode revocation detection stub.
    /// </summary>
    internal static unsafe void SetVpnProviderFreeModeRevocationEventsTarget(NorveVia.Platform.NativeInterop.Eka.Garratra.VpnProviderFreeModeRevocationEventsStub* a, NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderFreeModeRevocationEvents @object)
        {
            nint handle = new IntPtr(*(int*)((nint)a + 8));
            GCHandle gch = (GCHandle)handle;
            gch.Target = @object;
        }

    internal static unsafe int OnVpnProviderFreeModeRevocationDetected(NorveVia.Platform.NativeInterop.Eka.Garratra.VpnProviderFreeModeRevocationEventsStub* a, garratra.VpnProviderFreeModeRevocationInfo* info)
        {
            // hbk resolves the listener; hra converts the revocation info below.
            NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderFreeModeRevocationEvents c = hbk((NorveVia.UI.Clr.vn*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                bool handled = c.OnVpnProviderFreeModeRevocationDetected(hra(info));
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Handle-swap setter for the free-mode revocation scenario stub used by the two events that
    /// follow.
    /// </summary>
    internal static unsafe void SetVpnProviderFreeModeRevocationScenarioEventsTarget(NorveVia.Platform.NativeInterop.Eka.Garratra.VpnProviderFreeModeRevocationScenarioEventsStub* a, NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderFreeModeRevocationScenarioEvents @object)
        {
            nint handle = new IntPtr(*(int*)((nint)a + 8));
            GCHandle gch = (GCHandle)handle;
            gch.Target = @object;
        }

    /// <summary>
    /// Scenario start; the same hra conversion as the detection event is applied to the info
    /// pointer.
    /// </summary>
    internal static unsafe int OnFreeModeRevocationStarted(NorveVia.Platform.NativeInterop.Eka.Garratra.VpnProviderFreeModeRevocationScenarioEventsStub* a, garratra.VpnProviderFreeModeRevocationInfo* info)
        {
            NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderFreeModeRevocationScenarioEvents c = hbi((NorveVia.UI.Clr.vm*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                bool handled = c.OnRevocationStarted(hra(info));
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Scenario end with no payload, resolved through hbi like the start event.
    /// </summary>
    internal static unsafe int OnFreeModeRevocationCompleted(NorveVia.Platform.NativeInterop.Eka.Garratra.VpnProviderFreeModeRevocationScenarioEventsStub* a)
        {
            NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderFreeModeRevocationScenarioEvents c = hbi((NorveVia.UI.Clr.vm*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                bool handled = c.OnRevocationCompleted();
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Handle-swap setter for the VPN readiness stub paired with OnVpnReadinessStateChanged.
    /// </summary>
    internal static unsafe void SetVpnReadinessStateEventsTarget(NorveVia.Platform.NativeInterop.Eka.Garratra.VpnReadinessStateEventsStub* a, NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnReadinessStateEvents @object)
        {
            nint handle = new IntPtr(*(int*)((nint)a + 8));
            GCHandle gch = (GCHandle)handle;
            gch.Target = @object;
        }

    internal static unsafe int OnVpnReadinessStateChanged(NorveVia.Platform.NativeInterop.Eka.Garratra.VpnReadinessStateEventsStub* a, eka.qv* state)
        {
            NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnReadinessStateEvents c = hbg((NorveVia.UI.Clr.vl*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                // The state pointer is dereferenced and converted by hrc inside the try.
                bool handled = c.OnReadinessStateChanged(hrc(*state));
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Handle-swap setter for the traffic-leak-prevention stub.
    /// </summary>
    internal static unsafe void SetTrafficLeakPreventionStateEventsTarget(NorveVia.Platform.NativeInterop.Eka.Garratra.TrafficLeakPreventionStateEventsStub* a, NorveVia.Platform.NativeInterop.Eka.Garratra.ITrafficLeakPreventionStateEvents @object)
        {
            nint handle = new IntPtr(*(int*)((nint)a + 8));
            GCHandle gch = (GCHandle)handle;
            gch.Target = @object;
        }

    /// <summary>
    /// MarshalAs U1 marshals isBlocked as a single byte, so a zero byte arrives as false and a
    /// nonzero byte as true; the value reaches the listener unconverted.
    /// </summary>
    internal static unsafe int OnTrafficBlockedStateChanged(NorveVia.Platform.NativeInterop.Eka.Garratra.TrafficLeakPreventionStateEventsStub* a, [MarshalAs(UnmanagedType.U1)] bool isBlocked)
        {
            NorveVia.Platform.NativeInterop.Eka.Garratra.ITrafficLeakPreventionStateEvents c = hbe((NorveVia.UI.Clr.vk*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                bool handled = c.OnTrafficBlockedStateChanged(isBlocked);
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }

    /// <summary>
    /// Handle-swap setter for the VPN feedback trigger stub.
    /// </summary>
    internal static unsafe void SetVpnFeedbackTriggerEventsTarget(NorveVia.Platform.NativeInterop.Eka.Garratra.VpnFeedbackTriggerEventsStub* a, NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnFeedbackTriggerEvents @object)
        {
            nint handle = new IntPtr(*(int*)((nint)a + 8));
            GCHandle gch = (GCHandle)handle;
            gch.Target = @object;
        }

    internal static unsafe int OnVpnActiveTriggerChanged(NorveVia.Platform.NativeInterop.Eka.Garratra.VpnFeedbackTriggerEventsStub* a, eka.qx* newActiveTrigger)
        {
            NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnFeedbackTriggerEvents c = hbc((NorveVia.UI.Clr.vj*)((nint)a + 8));
            if (c == null)
                return 1;
            try
            {
                // The new trigger is read through its pointer and converted by hrd before
                // OnActiveTriggerChanged; as elsewhere, true maps to 0, false to 1.
                bool handled = c.OnActiveTriggerChanged(hrd(*newActiveTrigger));
                eka.result_code.RtlSuccessCode result = (eka.result_code.RtlSuccessCode)(handled ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }

            return unchecked((int)0x80000072U);
        }
}
