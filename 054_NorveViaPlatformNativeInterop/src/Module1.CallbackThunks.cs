/*
 * Static entry points that native stub objects call to reach managed event and callback handlers.
 * Each stub carries a root block 8 bytes past its start, and the first 32-bit word of that block
 * holds a GCHandle value. Thunks pass the root address to a Get… lookup to fetch the handler,
 * convert native arguments to managed values and forward the call. UpdateComObject overwrites that
 * same handle's Target, which swaps the handler without touching the stub. All thunks return 1
 * when no handler is found, and they hand any exception to the NativeInteropExceptionPolicy
 * delegate before returning eUnknownException as an int.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Wireless;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools;
using NorveVia.UI.Clr;
using Eka = NorveVia.Platform.NativeInterop.Eka;

internal partial class Module1
{
        #region NorveVia::Platform::NativeInterop::Eka::ProductPlatform::SupportTools::SupportInfoCollectorEventsStub
        /// <summary>
        /// Reads the handle word at int index 2 (byte offset 8), which is the address the thunks
        /// below use as the root, and rewraps it as a GCHandle. A GCHandle only wraps the handle
        /// value, so setting Target on this local copy changes the object that every later lookup
        /// through the same handle sees. A zero word gives an unallocated handle, and the Target
        /// setter throws InvalidOperationException on it.
        /// </summary>
        internal static unsafe void UpdateComObject(SupportInfoCollectorEventsStub* stub, Eka.ProductPlatform.SupportTools.ISupportInfoCollectorEvents @object)
        {
            GCHandle handle = (GCHandle)new IntPtr(((int*)stub)[2]);
            handle.Target = @object;
        }

        /// <summary>
        /// The native state is copied out by dereferencing newState, converted by
        /// FromNativeSupportInfoCollectorState, then passed to the handler. A true result yields 0
        /// and false yields 1; for example, a handler that rejects the state produces 1.
        /// </summary>
        internal static unsafe int OnStateChangedThunk(SupportInfoCollectorEventsStub* stub, eka.SupportInfoCollectorState* newState)
        {
            // The root block is found by raw address arithmetic, so the stub layout must keep it
            // exactly 8 bytes in; a different offset would make the lookup read unrelated memory.
            Eka.ProductPlatform.SupportTools.ISupportInfoCollectorEvents events = GetSupportInfoCollectorEvents((SupportInfoCollectorEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                // With no handler the native side receives 1, the same value a handler returning
                // false produces, so the caller cannot tell the two cases apart.
                return 1;
            }
            try
            {
                // The dereference and the conversion both run inside the try, so a failure in
                // either goes to the exception policy like a failure in the handler itself.
                return events.OnStateChanged(FromNativeSupportInfoCollectorState(*newState)) ? 0 : 1;
            }
            catch (Exception exception)
            {
                // The policy delegate is invoked and the exception is not rethrown here. Unless
                // the delegate itself throws, control falls to the return below, and the native
                // caller gets a result code instead of a managed exception.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            // Reached only after the catch block, because every path through the try returns.
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }
        #endregion
        #region NorveVia::Platform::NativeInterop::Eka::ProductPlatform::Ipm::IpmNewsEventsStub
        /// <summary>
        /// Handle swap for the news-events handler; the new object serves every later
        /// OnNewsChangedThunk call on this stub.
        /// </summary>
        internal static unsafe void UpdateComObject(IpmNewsEventsStub* stub, Eka.ProductPlatform.Ipm.IIpmNewsEvents @object)
        {
            GCHandle handle = (GCHandle)new IntPtr(((int*)stub)[2]);
            handle.Target = @object;
        }

        /// <summary>
        /// Takes no arguments besides the stub, so the result depends only on the handler's bool:
        /// true gives 0, false gives 1.
        /// </summary>
        internal static unsafe int OnNewsChangedThunk(IpmNewsEventsStub* stub)
        {
            Eka.ProductPlatform.Ipm.IIpmNewsEvents events = GetIpmNewsEvents((IpmNewsEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                return 1;
            }
            try
            {
                return events.OnNewsChanged() ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }
        #endregion
        #region NorveVia::Platform::NativeInterop::Eka::ProductPlatform::Bl::ShowNewsNotificationsEventsStub
        /// <summary>
        /// Replaces the object behind the show-news-notifications handle, using the same offset-8
        /// word as the thunk below.
        /// </summary>
        internal static unsafe void UpdateComObject(ShowNewsNotificationsEventsStub* stub, Eka.ProductPlatform.Bl.IShowNewsNotificationsEvents @object)
        {
            GCHandle handle = (GCHandle)new IntPtr(((int*)stub)[2]);
            handle.Target = @object;
        }

        /// <summary>
        /// shouldShowNow is marshaled as a one-byte value (UnmanagedType.U1), so the native side
        /// passes a single byte, and the flag reaches the handler unchanged.
        /// </summary>
        internal static unsafe int OnShouldShowNewsNotificationsChangedThunk(ShowNewsNotificationsEventsStub* stub, [MarshalAs(UnmanagedType.U1)] bool shouldShowNow)
        {
            Eka.ProductPlatform.Bl.IShowNewsNotificationsEvents events = GetShowNewsNotificationsEvents((ShowNewsNotificationsEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                return 1;
            }
            try
            {
                return events.ShouldShowNewsNotificationsChanged(shouldShowNow) ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }
        #endregion
        #region NorveVia::Platform::NativeInterop::Eka::Bl::LoginByActivationCodeCallbackStub
        /// <summary>
        /// The account name is turned into a managed string by FromNativeStringReference inside the
        /// try, so a conversion failure is reported through the policy and ends in
        /// eUnknownException.
        /// </summary>
        internal static unsafe int LoginByActivationCodeSuccessfullyThunk(LoginByActivationCodeCallbackStub* stub, eka.types.AccountName* accountName)
        {
            Eka.Bl.ILoginByActivationCodeCallback callback = GetLoginByActivationCodeCallback((global::LoginByActivationCodeCallbackRoot*)((nint)stub + 8));
            if (callback == null)
            {
                return 1;
            }
            try
            {
                return callback.LoginByActivationCodeSuccessfully(FromNativeStringReference(accountName)) ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// The native result code is forwarded as a plain int with no mapping; only the handler's
        /// bool decides whether 0 or 1 goes back.
        /// </summary>
        internal static unsafe int LoginFailThunk(LoginByActivationCodeCallbackStub* stub, int result)
        {
            Eka.Bl.ILoginByActivationCodeCallback callback = GetLoginByActivationCodeCallback((global::LoginByActivationCodeCallbackRoot*)((nint)stub + 8));
            if (callback == null)
            {
                return 1;
            }
            try
            {
                return callback.LoginFail(result) ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }
        #endregion
        #region NorveVia::Platform::NativeInterop::Eka::Bl::UcpFacadeCallbackStub
        /// <summary>
        /// A parameterless success notification. A false answer from the handler and an absent
        /// handler both produce 1.
        /// </summary>
        internal static unsafe int RegistrationByActivationCodeSuccessfullyThunk(UcpFacadeCallbackStub* stub)
        {
            Eka.Bl.IUcpFacadeCallback callback = GetUcpFacadeCallback((global::UcpFacadeCallbackRoot*)((nint)stub + 8));
            if (callback == null)
            {
                return 1;
            }
            try
            {
                return callback.RegistrationByActivationCodeSuccessfully() ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Same string conversion of the account name as the login callback above, but dispatched
        /// to the facade handler's login-to-another-account method.
        /// </summary>
        internal static unsafe int LoginToAnotherAccountByActivationCodeSuccessfullyThunk(UcpFacadeCallbackStub* stub, eka.types.AccountName* accountName)
        {
            Eka.Bl.IUcpFacadeCallback callback = GetUcpFacadeCallback((global::UcpFacadeCallbackRoot*)((nint)stub + 8));
            if (callback == null)
            {
                return 1;
            }
            try
            {
                return callback.LoginToAnotherAccountByActivationCodeSuccessfully(FromNativeStringReference(accountName)) ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// The failure code passes through untouched; for example, a native failure value of 5
        /// reaches RegistrationFail as 5.
        /// </summary>
        internal static unsafe int RegistrationFailThunk(UcpFacadeCallbackStub* stub, int result)
        {
            Eka.Bl.IUcpFacadeCallback callback = GetUcpFacadeCallback((global::UcpFacadeCallbackRoot*)((nint)stub + 8));
            if (callback == null)
            {
                return 1;
            }
            try
            {
                return callback.RegistrationFail(result) ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }
        #endregion
        #region NorveVia::Platform::NativeInterop::Eka::Bl::DeanonymizationResultCallbackStub
        /// <summary>
        /// This overload is chosen by the DeanonymizationResultCallbackStub pointer type; the
        /// by-anonymous-id variant below has the same name and a different stub type.
        /// </summary>
        internal static unsafe int DeanonymizationFailThunk(DeanonymizationResultCallbackStub* stub, int result)
        {
            Eka.Bl.IDeanonymizationResultCallback callback = GetDeanonymizationResultCallback((global::DeanonymizationResultCallbackRoot*)((nint)stub + 8));
            if (callback == null)
            {
                return 1;
            }
            try
            {
                return callback.DeanonymizationFail(result) ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Success on this callback carries an account name, which is converted to a string before
        /// the handler runs.
        /// </summary>
        internal static unsafe int DeanonymizationSuccessThunk(DeanonymizationResultCallbackStub* stub, eka.types.AccountName* accountName)
        {
            Eka.Bl.IDeanonymizationResultCallback callback = GetDeanonymizationResultCallback((global::DeanonymizationResultCallbackRoot*)((nint)stub + 8));
            if (callback == null)
            {
                return 1;
            }
            try
            {
                return callback.DeanonymizationSuccess(FromNativeStringReference(accountName)) ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }
        #endregion
        #region NorveVia::Platform::NativeInterop::Eka::Bl::DeanonymizationByAnonymousIdCallbackStub
        /// <summary>
        /// Resolves the handler through the by-anonymous-id root; the int result is forwarded
        /// unchanged to DeanonymizationFail.
        /// </summary>
        internal static unsafe int DeanonymizationFailThunk(DeanonymizationByAnonymousIdCallbackStub* stub, int result)
        {
            Eka.Bl.IDeanonymizationByAnonymousIdCallback callback = GetDeanonymizationByAnonymousIdCallback((global::DeanonymizationByAnonymousIdCallbackRoot*)((nint)stub + 8));
            if (callback == null)
            {
                return 1;
            }
            try
            {
                return callback.DeanonymizationFail(result) ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Unlike the result-callback overload above, this success signal has no account name, so
        /// nothing is converted.
        /// </summary>
        internal static unsafe int DeanonymizationSuccessThunk(DeanonymizationByAnonymousIdCallbackStub* stub)
        {
            Eka.Bl.IDeanonymizationByAnonymousIdCallback callback = GetDeanonymizationByAnonymousIdCallback((global::DeanonymizationByAnonymousIdCallbackRoot*)((nint)stub + 8));
            if (callback == null)
            {
                return 1;
            }
            try
            {
                return callback.DeanonymizationSuccess() ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }
        #endregion
        #region NorveVia::Platform::NativeInterop::Eka::Bl::DeanonymizationEventsStub
        /// <summary>
        /// Swaps the target of the deanonymization-events handle; both thunks of this stub resolve
        /// through the same root, so both see the new handler.
        /// </summary>
        internal static unsafe void UpdateComObject(DeanonymizationEventsStub* stub, Eka.Bl.IDeanonymizationEvents @object)
        {
            GCHandle handle = (GCHandle)new IntPtr(((int*)stub)[2]);
            handle.Target = @object;
        }

        /// <summary>
        /// Start notification with no payload; the handler's true or false becomes 0 or 1.
        /// </summary>
        internal static unsafe int DeanonymizationStartedThunk(DeanonymizationEventsStub* stub)
        {
            Eka.Bl.IDeanonymizationEvents events = GetDeanonymizationEvents((DeanonymizationEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                return 1;
            }
            try
            {
                return events.DeanonymizationStarted() ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// deanonymizationResult is passed through as an int without interpretation.
        /// </summary>
        internal static unsafe int DeanonymizationFinishedThunk(DeanonymizationEventsStub* stub, int deanonymizationResult)
        {
            Eka.Bl.IDeanonymizationEvents events = GetDeanonymizationEvents((DeanonymizationEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                return 1;
            }
            try
            {
                return events.DeanonymizationFinished(deanonymizationResult) ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }
        #endregion
        #region NorveVia::Platform::NativeInterop::Eka::Bl::UIViewStateStub
        /// <summary>
        /// The only thunk here that returns the handler's ResultCode rather than a bool mapping.
        /// isShown is an in/out flag: its current byte seeds the value passed by ref, and the
        /// handler's final value is written back. When no handler is found, the method returns 1
        /// and isShown is left as it was.
        /// </summary>
        internal static unsafe int IsWindowActiveThunk(UIViewStateStub* stub, uint windowId, bool* isShown)
        {
            Eka.Bl.IUIViewState viewState = GetUIViewState((global::UIViewStateRoot*)((nint)stub + 8));
            if (viewState == null)
            {
                return 1;
            }
            // Reading through a byte pointer treats any nonzero byte as true, so the result does
            // not depend on the native side writing exactly 1.
            bool isActive = *(byte*)isShown != 0;
            try
            {
                // If IsWindowActive throws, the write-back below is skipped and isShown keeps its
                // original byte.
                ResultCode resultCode = viewState.IsWindowActive(windowId, ref isActive);
                *isShown = isActive;
                // eImportPartiallySucceded is folded into eFail; every other code is returned as
                // its integer value. For example, a handler returning eImportPartiallySucceded
                // makes the native caller see eFail.
                return (int)((resultCode != ResultCode.eImportPartiallySucceded) ? resultCode : ResultCode.eFail);
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }
        #endregion
        #region NorveVia::Platform::NativeInterop::Eka::Bl::WlanAccessLimitationStatusEventsStub
        /// <summary>
        /// Rebinds the WLAN limitation events handle to a new handler object.
        /// </summary>
        internal static unsafe void UpdateComObject(WlanAccessLimitationStatusEventsStub* stub, Eka.Bl.IWlanAccessLimitationStatusEvents @object)
        {
            GCHandle handle = (GCHandle)new IntPtr(((int*)stub)[2]);
            handle.Target = @object;
        }

        /// <summary>
        /// reason is dereferenced to copy the native enum-like value, then converted by
        /// FromNativeWlanAccessLimitationReason before dispatch.
        /// </summary>
        internal static unsafe int OnFunctionalityLimitationReasonChangedThunk(WlanAccessLimitationStatusEventsStub* stub, eka.WlanAccessLimitationReason* reason)
        {
            Eka.Bl.IWlanAccessLimitationStatusEvents events = GetWlanAccessLimitationStatusEvents((WlanAccessLimitationStatusEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                return 1;
            }
            try
            {
                return events.OnFunctionalityLimitationReasonChanged(FromNativeWlanAccessLimitationReason(*reason)) ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }
        #endregion
        #region NorveVia::Platform::NativeInterop::Eka::Bl::Wireless::WirelessNetworkInfoEventsStub
        /// <summary>
        /// Replaces the wireless network-info handler. All five thunks of this stub read the same
        /// handle, so they switch together.
        /// </summary>
        internal static unsafe void UpdateComObject(WirelessNetworkInfoEventsStub* stub, Eka.Bl.Wireless.IWirelessNetworkInfoEvents @object)
        {
            GCHandle handle = (GCHandle)new IntPtr(((int*)stub)[2]);
            handle.Target = @object;
        }

        /// <summary>
        /// Provider-initialized signal carries no data; only the handler's bool shapes the 0 or 1
        /// result.
        /// </summary>
        internal static unsafe int OnProviderInitializedThunk(WirelessNetworkInfoEventsStub* stub)
        {
            Eka.Bl.Wireless.IWirelessNetworkInfoEvents events = GetWirelessNetworkInfoEvents((WirelessNetworkInfoEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                return 1;
            }
            try
            {
                return events.OnProviderInitialized() ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// networkInfo is converted by FromNativeStructureReference inside the try, so a conversion
        /// failure is reported like a handler exception.
        /// </summary>
        internal static unsafe int OnNetworkConnectedThunk(WirelessNetworkInfoEventsStub* stub, bl.wireless.WirelessNetworkInfo* networkInfo)
        {
            Eka.Bl.Wireless.IWirelessNetworkInfoEvents events = GetWirelessNetworkInfoEvents((WirelessNetworkInfoEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                return 1;
            }
            try
            {
                return events.OnNetworkConnected(FromNativeStructureReference(networkInfo)) ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// The reputation-change event uses the same structure conversion as the connect event;
        /// only the handler method differs.
        /// </summary>
        internal static unsafe int OnNetworkReputationChangedThunk(WirelessNetworkInfoEventsStub* stub, bl.wireless.WirelessNetworkInfo* networkInfo)
        {
            Eka.Bl.Wireless.IWirelessNetworkInfoEvents events = GetWirelessNetworkInfoEvents((WirelessNetworkInfoEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                return 1;
            }
            try
            {
                return events.OnNetworkReputationChanged(FromNativeStructureReference(networkInfo)) ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// An access-point change reuses the connect event's payload type; the converted structure
        /// goes to OnNetworkAccessPointChanged.
        /// </summary>
        internal static unsafe int OnNetworkAccessPointChangedThunk(WirelessNetworkInfoEventsStub* stub, bl.wireless.WirelessNetworkInfo* networkInfo)
        {
            Eka.Bl.Wireless.IWirelessNetworkInfoEvents events = GetWirelessNetworkInfoEvents((WirelessNetworkInfoEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                return 1;
            }
            try
            {
                return events.OnNetworkAccessPointChanged(FromNativeStructureReference(networkInfo)) ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// The disconnect notification also receives the full network-info structure, converted the
        /// same way before the call.
        /// </summary>
        internal static unsafe int OnNetworkDisconnectedThunk(WirelessNetworkInfoEventsStub* stub, bl.wireless.WirelessNetworkInfo* networkInfo)
        {
            Eka.Bl.Wireless.IWirelessNetworkInfoEvents events = GetWirelessNetworkInfoEvents((WirelessNetworkInfoEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                return 1;
            }
            try
            {
                return events.OnNetworkDisconnected(FromNativeStructureReference(networkInfo)) ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }
        #endregion
        #region NorveVia::Platform::NativeInterop::Eka::ProductPlatform::BalloonQueueEventsStub
        /// <summary>
        /// Rebinds the balloon-queue handle; both balloon thunks below resolve the new object on
        /// their next call.
        /// </summary>
        internal static unsafe void UpdateComObject(BalloonQueueEventsStub* stub, Eka.ProductPlatform.IBalloonQueueEvents @object)
        {
            GCHandle handle = (GCHandle)new IntPtr(((int*)stub)[2]);
            handle.Target = @object;
        }

        /// <summary>
        /// Signals that the queue has entries, with no payload to convert.
        /// </summary>
        internal static unsafe int OnBalloonQueueNotEmptyThunk(BalloonQueueEventsStub* stub)
        {
            Eka.ProductPlatform.IBalloonQueueEvents events = GetBalloonQueueEvents((BalloonQueueEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                return 1;
            }
            try
            {
                return events.OnBalloonQueueNotEmpty() ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// The toast tag is converted with the same string-reference helper used for account names,
        /// and the resulting string is passed to OnBalloonsRemovedByTag.
        /// </summary>
        internal static unsafe int OnBalloonsRemovedByTagThunk(BalloonQueueEventsStub* stub, eka.types.ToastTag* toastTag)
        {
            Eka.ProductPlatform.IBalloonQueueEvents events = GetBalloonQueueEvents((BalloonQueueEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                return 1;
            }
            try
            {
                return events.OnBalloonsRemovedByTag(FromNativeStringReference(toastTag)) ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }
        #endregion
        #region NorveVia::Platform::NativeInterop::Eka::ProductPlatform::FeatureFlagsEventsStub
        /// <summary>
        /// Replaces the feature-flags handler behind the stub's handle.
        /// </summary>
        internal static unsafe void UpdateComObject(FeatureFlagsEventsStub* stub, Eka.ProductPlatform.IFeatureFlagsEvents @object)
        {
            GCHandle handle = (GCHandle)new IntPtr(((int*)stub)[2]);
            handle.Target = @object;
        }

        /// <summary>
        /// No arguments; the handler is only told that flags changed and must query anything else
        /// itself.
        /// </summary>
        internal static unsafe int OnFeatureFlagsChangedThunk(FeatureFlagsEventsStub* stub)
        {
            Eka.ProductPlatform.IFeatureFlagsEvents events = GetFeatureFlagsEvents((FeatureFlagsEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                return 1;
            }
            try
            {
                return events.OnFeatureFlagsChanged() ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }
        #endregion
        #region NorveVia::Platform::NativeInterop::Eka::ProductPlatform::GuiRestartControlEventsStub
        /// <summary>
        /// Swaps the GUI-restart handler referenced by the stub's handle.
        /// </summary>
        internal static unsafe void UpdateComObject(GuiRestartControlEventsStub* stub, Eka.ProductPlatform.IGuiRestartControlEvents @object)
        {
            GCHandle handle = (GCHandle)new IntPtr(((int*)stub)[2]);
            handle.Target = @object;
        }

        /// <summary>
        /// forceReboot is marshaled as a single byte (U1) and passed directly to the handler.
        /// </summary>
        internal static unsafe int OnRestartGuiSafelyRequestThunk(GuiRestartControlEventsStub* stub, [MarshalAs(UnmanagedType.U1)] bool forceReboot)
        {
            Eka.ProductPlatform.IGuiRestartControlEvents events = GetGuiRestartControlEvents((GuiRestartControlEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                return 1;
            }
            try
            {
                return events.OnRestartGuiSafelyRequest(forceReboot) ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }
        #endregion
        #region NorveVia::Platform::NativeInterop::Eka::ProductPlatform::UINotificationQueueEventsStub
        /// <summary>
        /// Replaces the UI-notification-queue handler; both notification thunks below read this
        /// handle.
        /// </summary>
        internal static unsafe void UpdateComObject(UINotificationQueueEventsStub* stub, Eka.ProductPlatform.IUINotificationQueueEvents @object)
        {
            GCHandle handle = (GCHandle)new IntPtr(((int*)stub)[2]);
            handle.Target = @object;
        }

        /// <summary>
        /// Ready signal without payload: true gives 0 and false gives 1.
        /// </summary>
        internal static unsafe int OnNotificationReadyThunk(UINotificationQueueEventsStub* stub)
        {
            Eka.ProductPlatform.IUINotificationQueueEvents events = GetUINotificationQueueEvents((UINotificationQueueEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                return 1;
            }
            try
            {
                return events.OnNotificationReady() ? 0 : 1;
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// sessionId is forwarded as a 64-bit value without change; the tag is converted first,
        /// then both go to the handler.
        /// </summary>
        internal static unsafe int OnNotificationRemovedByTagThunk(UINotificationQueueEventsStub* stub, ulong sessionId, eka.types.ToastTag* toastTag)
        {
            Eka.ProductPlatform.IUINotificationQueueEvents events = GetUINotificationQueueEvents((UINotificationQueueEventsRoot*)((nint)stub + 8));
            if (events == null)
            {
                return 1;
            }
            try
            {
                // The conversion sits in the try, so a bad tag reference ends in the policy
                // delegate and eUnknownException rather than escaping to native code.
                string tag = FromNativeStringReference(toastTag);
                return (events.OnNotificationRemovedByTag(sessionId, tag) ? 0 : 1);
            }
            catch (Exception exception)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
            }
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }
        #endregion
        #region NorveVia::Platform::NativeInterop::Eka::ProductPlatform::AggregatedAgreementsEventsStub
        /// <summary>
        /// Only the handle swap is defined for the aggregated-agreements stub; it updates the same
        /// offset-8 handle word as the other UpdateComObject overloads.
        /// </summary>
        internal static unsafe void UpdateComObject(AggregatedAgreementsEventsStub* stub, Eka.ProductPlatform.IAggregatedAgreementsEvents @object)
        {
            GCHandle handle = (GCHandle)new IntPtr(((int*)stub)[2]);
            handle.Target = @object;
        }
        #endregion
}
