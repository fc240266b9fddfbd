/*
 * Links native listener slots to managed objects. Each slot is a 4-byte buffer holding the integer
 * value of a GCHandle, so native code can carry a managed listener. Pass allocates an empty handle
 * and writes its value into the slot, Override points that handle at a listener, Revert reads the
 * slot and returns the target as the expected interface, and Free releases the handle and zeroes
 * the slot. For one slot the calls come in that order, and Revert can repeat between Override and
 * Free. The EkaStruct overloads null-check a wrapper and return its NativeValue as a typed native
 * struct pointer.
 */
using System;
using System.Security;
using System.Diagnostics;

using BinaryListener = bep;
using KfaLicenseTransformEventsPtr = NorveVia.UI.Clr.beq;
using IpmBriefStateEventsPtr = NorveVia.UI.Clr.ber;
using LicenseChangedEventsPtr = NorveVia.UI.Clr.bes;
using LicenseManagerEventsPtr = NorveVia.UI.Clr.bet;
using AcceptanceFactChangedEventPtr = NorveVia.UI.Clr.beu;
using UrlFeedbackIface = bew;
using ReportsWriterEventsPtr = NorveVia.UI.Clr.bfa;
using FilesCollectionObserverIface = bfe;
using SendFilesCallbackIface = bff;
using MonitoringTaskStateEventsPtr = NorveVia.UI.Clr.bfi;
using MonitoringTaskConfigEventsPtr = NorveVia.UI.Clr.bfl;
using OnDemandTaskConfigEventsPtr = NorveVia.UI.Clr.bfp;
using OnDemandTaskStateEventsPtr = NorveVia.UI.Clr.bfs;
using SettingsModifierIface = bfz;
using LicenseStateEventsPtr = NorveVia.UI.Clr.bgc;
using ProfileStatisticsMonitorEventsPtr = NorveVia.UI.Clr.bgf;
using FdePasswordRequestEventsPtr = NorveVia.UI.Clr.bgg;
using PortableModeRequestsPtr = NorveVia.UI.Clr.bgh;
using CryptoArchiveEventsPtr = NorveVia.UI.Clr.bgj;
using RemovableDriveEncryptionEventsPtr = NorveVia.UI.Clr.bgk;
using ChallengeResponseFacadeEventsPtr = NorveVia.UI.Clr.bgl;
using PersonalCloudStatusEventsPtr = NorveVia.UI.Clr.bgm;
using RollbackAvailabilityEventsPtr = NorveVia.UI.Clr.bgn;
using RaVpnTaskEventsPtr = NorveVia.UI.Clr.bgo;
using SafeKidsIntegrationDispositionEventsPtr = NorveVia.UI.Clr.bgp;
using ProductCompatibilityEventsPtr = NorveVia.UI.Clr.bgq;
using EkaStruct = NorveVia.Platform.NativeInterop.Details.EkaStruct;

internal partial class Module1
{
	/// <summary>
	/// Returns the user-accounts-check listener attached to this slot. If the slot went through
	/// Pass but not Override, the handle's target is null, and the cast passes null through
	/// unchanged. If the slot holds zero, as it does after Free, GCHandle.FromIntPtr throws
	/// InvalidOperationException.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.IUserAccountsCheckListener Revert(BinaryListener* l)
	{
		// Reads the same 4 bytes that Pass wrote. The pointer must point at a slot initialised by
		// Pass, or the value read is not a handle the runtime issued.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		// The cast throws InvalidCastException if Override stored an object that does not
		// implement this interface. Revert neither frees nor changes the handle.
		return (NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.IUserAccountsCheckListener)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	/// <summary>
	/// Replaces the target of the handle already in the slot. The slot's 4 bytes stay the same, so
	/// native code holding the slot now reaches the new listener. The previous target is no longer
	/// kept reachable by this handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe BinaryListener* Override(BinaryListener* l, NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.IUserAccountsCheckListener listener)
	{
		// A zero slot makes the conversion below throw InvalidOperationException. That happens if
		// Override is called before Pass or after Free.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		// handle is a local struct copy, but its target lives in the runtime's handle table.
		// Setting it here therefore changes what every later Revert on the same slot returns.
		handle.Target = listener;
		// Returning l lets the calls nest, as Override(Pass(l), listener).
		return l;
	}

	/// <summary>
	/// Ends the slot's life. After this the listener is no longer kept reachable through the slot.
	/// Call it once per Pass: a second call reads the zero written below, and the conversion
	/// throws.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void Free(BinaryListener* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		// The handle value was read into handleValue before this call. The slot is cleared only after the
		// handle is freed, and from then on it can no longer be recovered from the slot.
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Starts a slot's life and must run before Override or Revert. It overwrites the slot without
	/// looking at its old value, so a handle already stored there needs its own Free first.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe BinaryListener* Pass(BinaryListener* l)
	{
		// GCHandle.Alloc with only an object argument makes a Normal handle. Once Override sets a
		// target, that listener stays reachable through this handle even with no other managed
		// reference, until Free.
		IntPtr handleValue = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(Int32*)l = (Int32)handleValue.ToPointer();
		// Returning the same pointer lets the call be written inline where a native call expects
		// the slot.
		return l;
	}

	/// <summary>
	/// Same handle-to-target lookup as the user-accounts Revert, typed for the licence-transform
	/// events interface. It returns null while no target is set.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Kfa.Licensing.IKfaLicenseTransformEvents Revert(KfaLicenseTransformEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.Bl.Kfa.Licensing.IKfaLicenseTransformEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	/// <summary>
	/// Same release-then-zero sequence as the other Free overloads. The zero is what makes later
	/// use of this slot throw, rather than reach a released handle.
	/// </summary>
	internal static unsafe void Free(KfaLicenseTransformEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Looks up the brief-state events listener through the slot's handle. It can be called any
	/// number of times while the handle is allocated.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IIpmBriefStateEvents Revert(IpmBriefStateEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.Bl.IIpmBriefStateEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	/// <summary>
	/// Releases the brief-state events handle and zeroes the slot.
	/// </summary>
	internal static unsafe void Free(IpmBriefStateEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Turns a managed EkaStruct wrapper into a native IpmBriefState pointer by reinterpreting its
	/// NativeValue. Nothing here checks that the wrapper actually holds that struct type; that
	/// depends on the caller.
	/// </summary>
	internal static unsafe bl.IpmBriefState* RevertIpmBriefState(EkaStruct value)
	{
		// A null wrapper is the only case rejected. The exception message states the precondition
		// in native pointer terms.
		if (value != null) {
			return (bl.IpmBriefState*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Handle lookup for the licence-changed events listener. The result is null if the handle has
	/// no target.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Licensing.ILicenseChangedEvents Revert(LicenseChangedEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.Bl.Licensing.ILicenseChangedEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	/// <summary>
	/// Frees the licence-changed events handle and clears the slot to zero.
	/// </summary>
	internal static unsafe void Free(LicenseChangedEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Returns the wrapper's NativeValue reinterpreted as a LicenseImage pointer, or throws
	/// ArgumentException for a null wrapper.
	/// </summary>
	internal static unsafe licensing.facade.product.LicenseImage* RevertLicenseImage(EkaStruct value)
	{
		if (value != null) {
			return (licensing.facade.product.LicenseImage*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Same null check and reinterpretation, for the CheckInfo struct.
	/// </summary>
	internal static unsafe licensing.facade.product.CheckInfo* RevertCheckInfo(EkaStruct value)
	{
		if (value != null) {
			return (licensing.facade.product.CheckInfo*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Handle lookup for the licence-manager events listener.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.ILicenseManagerEvents Revert(LicenseManagerEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.Bl.ILicenseManagerEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	/// <summary>
	/// Frees the licence-manager events handle. From here on the slot reads as zero.
	/// </summary>
	internal static unsafe void Free(LicenseManagerEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Converts the wrapper to a LicenseCheckData pointer, throwing ArgumentException on null.
	/// </summary>
	internal static unsafe bl.LicenseCheckData* RevertLicenseCheckData(EkaStruct value)
	{
		if (value != null) {
			return (bl.LicenseCheckData*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Handle lookup for the agreement acceptance-fact listener. It throws
	/// InvalidOperationException if the slot was already freed.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.IAcceptanceFactChangedEvent Revert(AcceptanceFactChangedEventPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.IAcceptanceFactChangedEvent)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	/// <summary>
	/// Frees the acceptance-fact handle and zeroes the slot.
	/// </summary>
	internal static unsafe void Free(AcceptanceFactChangedEventPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// First of the URL-feedback slot's four operations. It returns the listener that Override
	/// attached, or null before that.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.IUrlFeedback Revert(UrlFeedbackIface* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.IUrlFeedback)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	/// <summary>
	/// Attaches a URL-feedback listener to the handle that Pass created. The slot value does not
	/// change.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe UrlFeedbackIface* Override(UrlFeedbackIface* l, NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.IUrlFeedback listener)
	{
		// The slot must be non-zero here, that is, Pass already ran and Free has not.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Target = listener;
		return l;
	}

	/// <summary>
	/// Releases the URL-feedback handle. The slot's listener can then be collected if nothing else
	/// refers to it.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void Free(UrlFeedbackIface* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Allocates the URL-feedback slot's empty handle. Pair every call with one Free on the same
	/// slot.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe UrlFeedbackIface* Pass(UrlFeedbackIface* l)
	{
		// The handle starts with a null target, so a Revert before Override returns null.
		IntPtr handleValue = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(Int32*)l = (Int32)handleValue.ToPointer();
		return l;
	}

	/// <summary>
	/// Returns the wrapper's native AdditionalSentInfo pointer, or throws ArgumentException for
	/// null.
	/// </summary>
	internal static unsafe safe_banking.user_experience.AdditionalSentInfo* RevertAdditionalSentInfo(EkaStruct value)
	{
		if (value != null) {
			return (safe_banking.user_experience.AdditionalSentInfo*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Null-checked reinterpretation of the wrapper as a UserUrlSettings pointer.
	/// </summary>
	internal static unsafe safe_banking.UserUrlSettings* RevertUserUrlSettings(EkaStruct value)
	{
		if (value != null) {
			return (safe_banking.UserUrlSettings*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Null-checked reinterpretation of the wrapper as a SafeBrowserStartupInfo pointer.
	/// </summary>
	internal static unsafe safe_banking.SafeBrowserStartupInfo* RevertSafeBrowserStartupInfo(EkaStruct value)
	{
		if (value != null) {
			return (safe_banking.SafeBrowserStartupInfo*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Restore the managed instance from the unmanaged context.
	/// </summary>
	/// <param name="l">This argument is a pointer to a portion of memory containing the context.</param>
	/// <returns>This function returns an instance of the report writer events.</returns>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IReportsWriterEvents Revert(ReportsWriterEventsPtr* l)
	{
		// The context is just the Int32 handle value stored in the slot, widened to IntPtr.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IReportsWriterEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	/// <summary>
	/// Destroys the unmanaged context.
	/// </summary>
	/// <param name="l">This argument is a pointer to the context.</param>
	internal static unsafe void Free(ReportsWriterEventsPtr* l)
	{
		// The handle value is captured before Free, so zeroing the slot afterwards does not affect
		// the release.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Restore the managed instance from the unmanaged context.
	/// </summary>
	/// <param name="l">This argument is a pointer to a portion of memory containing the context.</param>
	/// <returns>This function returns an instance of the reporting files collection observer.</returns>
	[SecuritySafeCritical]
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IReportingFilesCollectionObserver Revert(FilesCollectionObserverIface* l)
	{
		// The slot must still hold the handle from Pass; a zero value throws
		// InvalidOperationException.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		// A target of the wrong type throws InvalidCastException here, and a null target stays
		// null.
		var listener = (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IReportingFilesCollectionObserver)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
		return listener;
	}

	/// <summary>
	/// Attach the managed instance to the unmanaged context.
	/// </summary>
	/// <param name="l">This argument is a pointer to a portion of memory containing the context.</param>
	/// <param name="listener">This argument is an instance of the interface.</param>
	/// <returns>This function returns <i>l</i>.</returns>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe FilesCollectionObserverIface* Override(FilesCollectionObserverIface* l, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IReportingFilesCollectionObserver listener)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		// Changing the target does not allocate a new handle, so the value in the slot stays valid
		// for the native side.
		handle.Target = listener;
		return l;
	}

	/// <summary>
	/// Destroy the unmanaged context.
	/// </summary>
	/// <param name="l">This argument is a pointer to the context.</param>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void Free(FilesCollectionObserverIface* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		// A freed handle cannot be dereferenced, so the slot must not be passed to Revert or
		// Override after this.
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Create the unmanaged context.
	/// </summary>
	/// <param name="l">This argument is a pointer to the buffer.</param>
	/// <returns>This function returns <i>l</i>.</returns>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe FilesCollectionObserverIface* Pass(FilesCollectionObserverIface* l)
	{
		// Alloc(null) creates the handle before any listener exists. Override later fills it in
		// without the slot value changing.
		IntPtr handleValue = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(Int32*)l = (Int32)handleValue.ToPointer();
		return l;
	}

	/// <summary>
	/// Handle lookup for the send-files callback, used between Override and Free.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback Revert(SendFilesCallbackIface* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe SendFilesCallbackIface* Override(SendFilesCallbackIface* l, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback listener)
	{
		// Requires a slot already set up by Pass; the conversion throws on zero.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Target = listener;
		return l;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void Free(SendFilesCallbackIface* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		// Releases the send-files callback handle before the slot is cleared below.
		handle.Free();
		*(Int32*)l = 0;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe SendFilesCallbackIface* Pass(SendFilesCallbackIface* l)
	{
		// Creates the empty handle for a send-files callback slot and stores its Int32 value in
		// the buffer.
		IntPtr handleValue = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(Int32*)l = (Int32)handleValue.ToPointer();
		return l;
	}

	/// <summary>
	/// Handle lookup for monitoring-task state events; the result is null if no target was set.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTaskStateEvents Revert(MonitoringTaskStateEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTaskStateEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	internal static unsafe void Free(MonitoringTaskStateEventsPtr* l)
	{
		// Reads the handle value before freeing, so the slot can be zeroed afterwards.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Handle lookup for monitoring-task configuration events.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTaskConfigEvents Revert(MonitoringTaskConfigEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTaskConfigEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	internal static unsafe void Free(MonitoringTaskConfigEventsPtr* l)
	{
		// Frees the monitoring-task configuration handle and zeroes the slot.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Null-checked reinterpretation of the wrapper as a MonitoringTaskConfig pointer.
	/// </summary>
	internal static unsafe app_core.facade.MonitoringTaskConfig* RevertMonitoringTaskConfig(EkaStruct value)
	{
		if (value != null) {
			return (app_core.facade.MonitoringTaskConfig*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Handle lookup for on-demand task configuration events.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskConfigEvents Revert(OnDemandTaskConfigEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskConfigEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	internal static unsafe void Free(OnDemandTaskConfigEventsPtr* l)
	{
		// Frees the on-demand configuration handle; a second Free on the same slot throws.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Handle lookup for on-demand task state events.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskStateEvents Revert(OnDemandTaskStateEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskStateEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	internal static unsafe void Free(OnDemandTaskStateEventsPtr* l)
	{
		// Frees the on-demand state handle and zeroes the slot.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Converts the wrapper to an OnDemandTaskConfigOptional pointer. The null check applies to the
	/// wrapper, not to its NativeValue.
	/// </summary>
	internal static unsafe app_core.facade.OnDemandTaskConfigOptional* RevertOnDemandTaskConfigOptional(EkaStruct value)
	{
		if (value != null) {
			return (app_core.facade.OnDemandTaskConfigOptional*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Null-checked reinterpretation of the wrapper as a TaskSettings pointer.
	/// </summary>
	internal static unsafe app_core.task_manager.TaskSettings* RevertTaskSettings(EkaStruct value)
	{
		if (value != null) {
			return (app_core.task_manager.TaskSettings*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Null-checked reinterpretation of the wrapper as an ExecutionResult pointer.
	/// </summary>
	internal static unsafe app_core.facade.ExecutionResult* RevertExecutionResult(EkaStruct value)
	{
		if (value != null) {
			return (app_core.facade.ExecutionResult*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Null-checked reinterpretation of the wrapper as a TaskTimestamps pointer.
	/// </summary>
	internal static unsafe app_core.task_manager.TaskTimestamps* RevertTaskTimestamps(EkaStruct value)
	{
		if (value != null) {
			return (app_core.task_manager.TaskTimestamps*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Null-checked reinterpretation of the wrapper as a ServicePolicy pointer.
	/// </summary>
	internal static unsafe app_core.facade.ServicePolicy* RevertServicePolicy(EkaStruct value)
	{
		if (value != null) {
			return (app_core.facade.ServicePolicy*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Null-checked reinterpretation of the wrapper as a ServiceConfig pointer.
	/// </summary>
	internal static unsafe app_core.facade.ServiceConfig* RevertServiceConfig(EkaStruct value)
	{
		if (value != null) {
			return (app_core.facade.ServiceConfig*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Returns the settings modifier that Override attached to this slot, or null before Override.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ISettingsModifier Revert(SettingsModifierIface* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ISettingsModifier)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe SettingsModifierIface* Override(SettingsModifierIface* l, NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ISettingsModifier listener)
	{
		// Override before Pass reads an uninitialised slot, so Pass must come first.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Target = listener;
		return l;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void Free(SettingsModifierIface* l)
	{
		// Frees the settings-modifier handle; the slot is zeroed right after.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe SettingsModifierIface* Pass(SettingsModifierIface* l)
	{
		// Allocates the settings-modifier slot's handle with no target yet.
		IntPtr handleValue = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(Int32*)l = (Int32)handleValue.ToPointer();
		return l;
	}

	/// <summary>
	/// Null-checked reinterpretation of the wrapper as a DetectionTechnologiesStatistics pointer.
	/// </summary>
	internal static unsafe product.antimalware.statistics.DetectionTechnologiesStatistics* RevertDetectionTechnologiesStatistics(EkaStruct value)
	{
		if (value != null) {
			return (product.antimalware.statistics.DetectionTechnologiesStatistics*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Handle lookup for licence-state events.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.ILicenseStateEvents Revert(LicenseStateEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.ILicenseStateEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	internal static unsafe void Free(LicenseStateEventsPtr* l)
	{
		// Frees the licence-state handle and clears the slot to zero.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Handle lookup for profile-statistics monitor events.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Facade.IProfileStatisticsMonitorEvents Revert(ProfileStatisticsMonitorEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.Product.Facade.IProfileStatisticsMonitorEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	internal static unsafe void Free(ProfileStatisticsMonitorEventsPtr* l)
	{
		// Frees the profile-statistics handle and zeroes the slot.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Handle lookup for disk-encryption password-request events.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade.IFdePasswordRequestEvents Revert(FdePasswordRequestEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade.IFdePasswordRequestEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	internal static unsafe void Free(FdePasswordRequestEventsPtr* l)
	{
		// Frees the password-request handle and zeroes the slot.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Null-checked reinterpretation of the wrapper as a PortableModeStatus pointer.
	/// </summary>
	internal static unsafe file_encryption.PortableModeStatus* RevertPortableModeStatus(EkaStruct value)
	{
		if (value != null) {
			return (file_encryption.PortableModeStatus*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Handle lookup for portable-mode requests.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.FileEncryption.IPortableModeRequests Revert(PortableModeRequestsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.FileEncryption.IPortableModeRequests)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	internal static unsafe void Free(PortableModeRequestsPtr* l)
	{
		// Frees the portable-mode handle and zeroes the slot.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Null-checked reinterpretation of the wrapper as a RemovableEncryptionStatistic pointer.
	/// </summary>
	internal static unsafe file_encryption.RemovableEncryptionStatistic* RevertRemovableEncryptionStatistic(EkaStruct value)
	{
		if (value != null) {
			return (file_encryption.RemovableEncryptionStatistic*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Null-checked reinterpretation of the wrapper as a RemovableEncryptionStatus pointer.
	/// </summary>
	internal static unsafe file_encryption.RemovableEncryptionStatus* RevertRemovableEncryptionStatus(EkaStruct value)
	{
		if (value != null) {
			return (file_encryption.RemovableEncryptionStatus*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Null-checked reinterpretation of the wrapper as a CryptoArchiveInfo pointer.
	/// </summary>
	internal static unsafe file_encryption.CryptoArchiveInfo* RevertCryptoArchiveInfo(EkaStruct value)
	{
		if (value != null) {
			return (file_encryption.CryptoArchiveInfo*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Null-checked reinterpretation of the wrapper as a CryptoArchiveStatistics pointer.
	/// </summary>
	internal static unsafe file_encryption.CryptoArchiveStatistics* RevertCryptoArchiveStatistics(EkaStruct value)
	{
		if (value != null) {
			return (file_encryption.CryptoArchiveStatistics*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Handle lookup for crypto-archive tray events.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.ICryptoArchiveEvents Revert(CryptoArchiveEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.ICryptoArchiveEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	internal static unsafe void Free(CryptoArchiveEventsPtr* l)
	{
		// Frees the crypto-archive handle and zeroes the slot.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Handle lookup for removable-drive encryption events.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.IRemovableDriveEncryptionEvents Revert(RemovableDriveEncryptionEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.IRemovableDriveEncryptionEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	internal static unsafe void Free(RemovableDriveEncryptionEventsPtr* l)
	{
		// Frees the removable-drive handle and zeroes the slot.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Handle lookup for challenge-response events.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.IChallengeResponseFacadeEvents Revert(ChallengeResponseFacadeEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.IChallengeResponseFacadeEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	internal static unsafe void Free(ChallengeResponseFacadeEventsPtr* l)
	{
		// Frees the challenge-response handle and zeroes the slot.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Handle lookup for personal-cloud status events.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.IPersonalCloudStatusEvents Revert(PersonalCloudStatusEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.Product.IPersonalCloudStatusEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	internal static unsafe void Free(PersonalCloudStatusEventsPtr* l)
	{
		// Frees the personal-cloud handle and zeroes the slot.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Handle lookup for rollback-availability events.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Update.IRollbackAvailabilityEvents Revert(RollbackAvailabilityEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.Product.Update.IRollbackAvailabilityEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	internal static unsafe void Free(RollbackAvailabilityEventsPtr* l)
	{
		// Frees the rollback-availability handle and zeroes the slot.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Handle lookup for remote-access VPN task events.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Ztna.IRaVpnTaskEvents Revert(RaVpnTaskEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.Product.Ztna.IRaVpnTaskEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	internal static unsafe void Free(RaVpnTaskEventsPtr* l)
	{
		// Frees the VPN task handle and zeroes the slot.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Handle lookup for SafeKids integration disposition events.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.ISafeKidsIntegrationDispositionEvents Revert(SafeKidsIntegrationDispositionEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.Bl.ISafeKidsIntegrationDispositionEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}

	internal static unsafe void Free(SafeKidsIntegrationDispositionEventsPtr* l)
	{
		// Frees the disposition-events handle and zeroes the slot.
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
		handle.Free();
		*(Int32*)l = 0;
	}

	/// <summary>
	/// Null-checked reinterpretation of the wrapper as a SafeKidsIntegrationDisposition pointer.
	/// </summary>
	internal static unsafe bl.SafeKidsIntegrationDisposition* RevertSafeKidsIntegrationDisposition(EkaStruct value)
	{
		if (value != null) {
			return (bl.SafeKidsIntegrationDisposition*)value.NativeValue;
		} else {
			throw new System.ArgumentException("failed: value != nullptr");
		}
	}

	/// <summary>
	/// Handle lookup for product-compatibility events. It follows the same slot rules: null before
	/// a target is set, InvalidOperationException on a zero slot.
	/// </summary>
	internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IKlProductCompatibilityEvents Revert(ProductCompatibilityEventsPtr* l)
	{
		IntPtr handleValue = new IntPtr(*(Int32*)l);
		return (NorveVia.Platform.NativeInterop.Eka.Bl.IKlProductCompatibilityEvents)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue).Target;
	}
}
