/*
 * Bridges native callbacks to managed event-handler objects and declares two native entry points
 * in one unmanaged library. Most event stubs get a pair of methods. A setter stores the managed
 * handler as the target of the GCHandle whose value sits as an int eight bytes into the stub. One
 * or more dispatchers look the handler up again from that offset, convert the native arguments,
 * call it and turn the result into an int status. A dispatcher returns 1 when the lookup yields
 * null or the handler returns false, returns 0 for true, and sends any exception caught in its try
 * block to NativeInteropExceptionPolicy before returning a fixed error code.
 */
using System;

using app_core;
using app_core.facade;
using app_core.task_manager;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;
using NorveVia.Platform.NativeInterop.Eka.Garratra;
using NorveVia.Platform.NativeInterop.Eka.Garratra.Ui;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
  /// <summary>
  /// Uses the Cdecl calling convention with SetLastError off, so the native error value is not
  /// captured after the call; in this class jdi is called only by gke, which passes an address
  /// eight bytes into its own argument.
  /// </summary>
  [DllImport("13c71f918bbd43248af1f4fc1749c3a9", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = false)]
  [SuppressUnmanagedCodeSecurity]
  internal extern static unsafe void jdi (global::eka.co* p0 );

  /// <summary>
  /// lqn receives the pointer from gkd unchanged, only reinterpreted as the target struct type.
  /// </summary>
  [DllImport("13c71f918bbd43248af1f4fc1749c3a9", CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = false)]
  [SuppressUnmanagedCodeSecurity]
  internal extern static unsafe void lqn (global::eka.DirectServiceStrategy* p0 );

  /// <summary>
  /// Wraps gjy, which fills value through its ref parameter and reports success as a bool. A false
  /// result becomes a NotSupportedException whose message shows the id in hex, so id 26 gives
  /// "struct with id 0x1A".
  /// </summary>
  internal static unsafe global::NorveVia.Platform.NativeInterop.Details.EkaStruct gjz (global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, void* ptr, uint id)
  {
    global::NorveVia.Platform.NativeInterop.Details.EkaStruct value = null;
    if (gjy(holder, ptr, id, ref value))
    {
      return value;
    }
    else
    {
      throw new System.NotSupportedException(string.Format("struct with id 0x{0:X}", id));
    }
  }

  /// <summary>
  /// Sends a settings update to the managed modifier found eight bytes into the stub. hlp converts
  /// the native settings before the try block, so an exception raised there is not handed to
  /// NativeInteropExceptionPolicy and propagates to the caller. Returns 1 when no modifier is found
  /// or UpdateSettings returns false.
  /// </summary>
  internal static unsafe int gkc (global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.SettingsModifierStub* a, global::eka.cn* settings)
  {
    var theObject = Module1.hgq((global::aag*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    var managedSettings = hlp(settings);
    try
    {
      var ret = theObject.UpdateSettings(managedSettings);
      // gic receives both the managed settings and the native pointer only after UpdateSettings
      // has returned; if UpdateSettings throws, gic does not run.
      gic(managedSettings, settings);
      // The bool maps to RtlSuccessCode 0 for true and 1 for false, and that is then cast to int,
      // so the native side sees 0 or 1 on this path.
      return (int)((global::eka.result_code.RtlSuccessCode)(ret?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      // When the policy call returns, the exception is not rethrown and control falls through to
      // the fixed error code below.
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    // unchecked turns 0x80000072U into the negative int -2147483534 (2147483762 minus 2^32); every
    // dispatcher in this class returns this value after a caught exception.
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// Passes the pointer straight through to lqn with no offset, unlike gke.
  /// </summary>
  internal static unsafe void gkd (global::eka.si* a)
  {
    lqn((global::eka.DirectServiceStrategy*)a);
  }

  /// <summary>
  /// Skips the first eight bytes of a and hands jdi the address of the data that follows them.
  /// </summary>
  internal static unsafe void gke (global::eka.rz* a)
  {
    jdi((global::eka.co*)((byte*)a + 8));
  }

  internal static unsafe void gkh (global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskStateEventsStub* a, global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskStateEvents @object)
  {
    // Only four bytes are read, so the handle value is whatever int is stored at that address.
    var handle = new System.IntPtr(*(int*)((byte*)a + 8));
    var gcHandle = (global::System.Runtime.InteropServices.GCHandle) handle;
    gcHandle.Target = @object;
  }

  /// <summary>
  /// Forwards a task state change. hlz converts the descriptor, hlu converts each state, and
  /// initiator passes through unchanged. idi resolves the principal before the try block, so an
  /// exception from idi bypasses the policy handler.
  /// </summary>
  internal static unsafe int gki (global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskStateEventsStub* a, global::app_core.task_manager.TaskDescriptor* taskDescriptor, global::eka.pq previousState, global::eka.pq currentState, uint initiator, global::eka.types.cb* initiatorPrincipalId)
  {
    // hgg performs the lookup from the same offset that gkh writes through.
    var theObject = Module1.hgg((global::NorveVia.UI.Clr.zz*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    var initiatorPrincipal = idi(initiatorPrincipalId);
    try
    {
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnTaskStateChanged(hlz(taskDescriptor), hlu(previousState), hlu(currentState), initiator, initiatorPrincipal)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// Performs the same handle-target update as gkh, for handlers of on-demand task configuration
  /// events.
  /// </summary>
  internal static unsafe void gkl (global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfigEventsStub* a, global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskConfigEvents @object)
  {
    var handle = new System.IntPtr(*(int*)((byte*)a + 8));
    var gcHandle = (global::System.Runtime.InteropServices.GCHandle) handle;
    gcHandle.Target = @object;
  }

  /// <summary>
  /// Unlike gki, the config conversion by hmc sits inside the try, so its exceptions reach the
  /// policy and yield the fixed error code. idi still runs outside the try.
  /// </summary>
  internal static unsafe int gkm (global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfigEventsStub* a, global::app_core.task_manager.TaskDescriptor* taskDescriptor, global::app_core.facade.OnDemandTaskConfig* config, global::eka.types.cb* initiatorPrincipalId)
  {
    var theObject = Module1.hge((global::NorveVia.UI.Clr.zw*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    var initiatorPrincipal = idi(initiatorPrincipalId);
    try
    {
      var managedConfig = hmc(config);
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnTaskSettingsChanged(hlz(taskDescriptor), managedConfig, initiatorPrincipal)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// Performs the same handle-target update as gkh, for handlers of monitoring task configuration
  /// events.
  /// </summary>
  internal static unsafe void gkp (global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskConfigEventsStub* a, global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTaskConfigEvents @object)
  {
    var handle = new System.IntPtr(*(int*)((byte*)a + 8));
    var gcHandle = (global::System.Runtime.InteropServices.GCHandle) handle;
    gcHandle.Target = @object;
  }

  /// <summary>
  /// Identifies monitoring tasks by name: gfw converts the native name, where the on-demand
  /// dispatchers use hlz on a descriptor. hmg converts the config inside the try.
  /// </summary>
  internal static unsafe int gkq (global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskConfigEventsStub* a, global::eka.types.cg* taskName, global::app_core.facade.MonitoringTaskConfig* config, global::eka.types.cb* initiatorPrincipalId)
  {
    var theObject = Module1.hgb((global::NorveVia.UI.Clr.zs*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    var initiatorPrincipal = idi(initiatorPrincipalId);
    try
    {
      var managedConfig = hmg(config);
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnTaskSettingsChanged(gfw(taskName), managedConfig, initiatorPrincipal)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// Performs the same handle-target update as gkh, for handlers of monitoring task state events.
  /// </summary>
  internal static unsafe void gkt (global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskStateEventsStub* a, global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTaskStateEvents @object)
  {
    var handle = new System.IntPtr(*(int*)((byte*)a + 8));
    var gcHandle = (global::System.Runtime.InteropServices.GCHandle) handle;
    gcHandle.Target = @object;
  }

  /// <summary>
  /// Mirrors gki but identifies the task by its gfw-converted name. State conversion with hlu, the
  /// unchanged initiator and the 0/1 mapping work the same way.
  /// </summary>
  internal static unsafe int gku (global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskStateEventsStub* a, global::eka.types.cg* taskName, global::eka.pq previousState, global::eka.pq currentState, uint initiator, global::eka.types.cb* initiatorPrincipalId)
  {
    var theObject = Module1.hfz((global::NorveVia.UI.Clr.zp*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    var initiatorPrincipal = idi(initiatorPrincipalId);
    try
    {
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnTaskStateChanged(gfw(taskName), hlu(previousState), hlu(currentState), initiator, initiatorPrincipal)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// Stores the registration handler in the stub's GCHandle in the same way as the other setters.
  /// </summary>
  internal static unsafe void gkx (global::NorveVia.Platform.NativeInterop.Eka.Bl.UcpRegistrationWithOtherProductCredentialsEventsStub* a, global::NorveVia.Platform.NativeInterop.Eka.Bl.IUcpRegistrationWithOtherProductCredentialsEvents @object)
  {
    var handle = new System.IntPtr(*(int*)((byte*)a + 8));
    var gcHandle = (global::System.Runtime.InteropServices.GCHandle) handle;
    gcHandle.Target = @object;
  }

  /// <summary>
  /// Takes no principal, so every conversion happens inside the try; gfw converts the account id
  /// before the handler receives it.
  /// </summary>
  internal static unsafe int gky (global::NorveVia.Platform.NativeInterop.Eka.Bl.UcpRegistrationWithOtherProductCredentialsEventsStub* a, global::eka.types.cg* accountId)
  {
    var theObject = Module1.hfx((global::NorveVia.UI.Clr.zm*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    try
    {
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnUcpRegistrationWithOtherProductCredentialsAvailable(gfw(accountId))?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// Stores the protection-features handler in the stub's GCHandle.
  /// </summary>
  internal static unsafe void glb (global::NorveVia.Platform.NativeInterop.Eka.Garratra.ProtectionFeaturesEventsStub* a, global::NorveVia.Platform.NativeInterop.Eka.Garratra.IProtectionFeaturesEvents @object)
  {
    var handle = new System.IntPtr(*(int*)((byte*)a + 8));
    var gcHandle = (global::System.Runtime.InteropServices.GCHandle) handle;
    gcHandle.Target = @object;
  }

  /// <summary>
  /// idj converts the feature set before the try, so a conversion exception is not routed through
  /// the policy.
  /// </summary>
  internal static unsafe int glc (global::NorveVia.Platform.NativeInterop.Eka.Garratra.ProtectionFeaturesEventsStub* a, global::eka.types.sj* features)
  {
    var theObject = Module1.hfv((global::NorveVia.UI.Clr.zl*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    var managedFeatures = idj(features);
    try
    {
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnAvailableFeaturesChanged(managedFeatures)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// Returns the handler's ResultCode as an int instead of mapping a bool, so codes other than 0
  /// and 1 can reach the native side.
  /// </summary>
  internal static unsafe int glf (global::NorveVia.Platform.NativeInterop.Eka.Garratra.Ui.WindowNavigatorStub* a, global::garratra.ui.navigation_target.Type* windowId)
  {
    var theObject = Module1.hfr((global::zk*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    try
    {
      global::NorveVia.Platform.NativeInterop.Eka.ResultCode @in;
      // The navigation target is read as a raw int from windowId and passed to Navigate without
      // further conversion.
      var managedWindowId = *(int*)windowId;
      @in = theObject.Navigate(managedWindowId);
      // Every ResultCode passes through unchanged except eImportPartiallySucceded, which is
      // replaced by eFail.
      return (int)((global::NorveVia.Platform.NativeInterop.Eka.ResultCode)(@in != global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eImportPartiallySucceded ? @in : global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eFail));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// Stores the locations handler in the stub's GCHandle; all four location dispatchers below read
  /// it back through hfp.
  /// </summary>
  internal static unsafe void gli (global::NorveVia.Platform.NativeInterop.Eka.Garratra.LocationsEventsStub* a, global::NorveVia.Platform.NativeInterop.Eka.Garratra.ILocationsEvents @object)
  {
    var handle = new System.IntPtr(*(int*)((byte*)a + 8));
    var gcHandle = (global::System.Runtime.InteropServices.GCHandle) handle;
    gcHandle.Target = @object;
  }

  /// <summary>
  /// The four location dispatchers glj, glk, gll and glm share the hfp lookup and convert locations
  /// with idk before the try. They differ only in the handler method they call, and glk also passes
  /// a profile.
  /// </summary>
  internal static unsafe int glj (global::NorveVia.Platform.NativeInterop.Eka.Garratra.LocationsEventsStub* a, global::eka.types.px* locations)
  {
    var theObject = Module1.hfp((global::NorveVia.UI.Clr.zj*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    var managedLocations = idk(locations);
    try
    {
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnLocationsChanged(managedLocations)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// gfw converts the profile inside the try, so a profile conversion failure yields the fixed
  /// error code, while an idk failure above does not.
  /// </summary>
  internal static unsafe int glk (global::NorveVia.Platform.NativeInterop.Eka.Garratra.LocationsEventsStub* a, global::eka.types.ce* profile, global::eka.types.px* locations)
  {
    var theObject = Module1.hfp((global::NorveVia.UI.Clr.zj*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    var managedLocations = idk(locations);
    try
    {
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnProfileLocationsChanged(gfw(profile), managedLocations)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// Reports proxy location changes; the lookup, conversion and result mapping are the same as in
  /// glj.
  /// </summary>
  internal static unsafe int gll (global::NorveVia.Platform.NativeInterop.Eka.Garratra.LocationsEventsStub* a, global::eka.types.px* locations)
  {
    var theObject = Module1.hfp((global::NorveVia.UI.Clr.zj*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    var managedLocations = idk(locations);
    try
    {
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnProxyLocationsChanged(managedLocations)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// Reports ultra-reliable location changes with the same lookup, conversion and result mapping as
  /// glj.
  /// </summary>
  internal static unsafe int glm (global::NorveVia.Platform.NativeInterop.Eka.Garratra.LocationsEventsStub* a, global::eka.types.px* locations)
  {
    var theObject = Module1.hfp((global::NorveVia.UI.Clr.zj*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    var managedLocations = idk(locations);
    try
    {
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnUltraReliableLocationsChanged(managedLocations)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// Stores the VPN connection handler in the stub's GCHandle; glq, glr, gls and glt read it back
  /// through hfl.
  /// </summary>
  internal static unsafe void glp (global::NorveVia.Platform.NativeInterop.Eka.Garratra.VpnConnectionEventsStub* a, global::NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnConnectionEvents @object)
  {
    var handle = new System.IntPtr(*(int*)((byte*)a + 8));
    var gcHandle = (global::System.Runtime.InteropServices.GCHandle) handle;
    gcHandle.Target = @object;
  }

  /// <summary>
  /// Both conversions sit inside the try: hmm converts the connection info and hki the old state
  /// before OnConnectionStateChanged receives them.
  /// </summary>
  internal static unsafe int glq (global::NorveVia.Platform.NativeInterop.Eka.Garratra.VpnConnectionEventsStub* a, global::eka.np oldState, global::garratra.ConnectionInfo* connectionInfo)
  {
    var theObject = Module1.hfl((global::NorveVia.UI.Clr.zi*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    try
    {
      var managedConnectionInfo = hmm(connectionInfo);
      var managedOldState = hki(oldState);
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnConnectionStateChanged(managedOldState, managedConnectionInfo)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// ConnectionRequested receives settings converted by hmn inside the try; a false result is
  /// reported as 1.
  /// </summary>
  internal static unsafe int glr (global::NorveVia.Platform.NativeInterop.Eka.Garratra.VpnConnectionEventsStub* a, global::garratra.ConnectionSettings* settings)
  {
    var theObject = Module1.hfl((global::NorveVia.UI.Clr.zi*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    try
    {
      var managedSettings = hmn(settings);
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.ConnectionRequested(managedSettings)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// hmo converts the event inside the try, so a conversion failure also yields the fixed error
  /// code.
  /// </summary>
  internal static unsafe int gls (global::NorveVia.Platform.NativeInterop.Eka.Garratra.VpnConnectionEventsStub* a, global::vpn_client.VpnConnectionEvent* @event)
  {
    var theObject = Module1.hfl((global::NorveVia.UI.Clr.zi*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    try
    {
      var managedEvent = hmo(@event);
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnConnectionEvent(managedEvent)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// Converts the reconnect info before the connection info, so if hmp throws, hmm never runs;
  /// either failure yields the fixed error code.
  /// </summary>
  internal static unsafe int glt (global::NorveVia.Platform.NativeInterop.Eka.Garratra.VpnConnectionEventsStub* a, global::garratra.ConnectionInfo* connectionInfo, global::vpn_client.ReconnectAttemptInformation* reconnectInfo)
  {
    var theObject = Module1.hfl((global::NorveVia.UI.Clr.zi*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    try
    {
      var managedReconnectInfo = hmp(reconnectInfo);
      var managedConnectionInfo = hmm(connectionInfo);
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnReconnectAttemptCompleted(managedConnectionInfo, managedReconnectInfo)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// Stores the license handler in the stub's GCHandle.
  /// </summary>
  internal static unsafe void glw (global::NorveVia.Platform.NativeInterop.Eka.Garratra.LicenseEventsStub* a, global::NorveVia.Platform.NativeInterop.Eka.Garratra.ILicenseEvents @object)
  {
    var handle = new System.IntPtr(*(int*)((byte*)a + 8));
    var gcHandle = (global::System.Runtime.InteropServices.GCHandle) handle;
    gcHandle.Target = @object;
  }

  /// <summary>
  /// Converts newLicense before oldLicense with the same hmq, then passes them to OnLicenseChanged
  /// with the old license first and the new one second.
  /// </summary>
  internal static unsafe int glx (global::NorveVia.Platform.NativeInterop.Eka.Garratra.LicenseEventsStub* a, global::vpn_client.licenseV2.LicenseInfo* oldLicense, global::vpn_client.licenseV2.LicenseInfo* newLicense)
  {
    var theObject = Module1.hfi((global::NorveVia.UI.Clr.zh*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    try
    {
      var managedNewLicense = hmq(newLicense);
      var managedOldLicense = hmq(oldLicense);
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnLicenseChanged(managedOldLicense, managedNewLicense)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// Stores the traffic handler in the stub's GCHandle.
  /// </summary>
  internal static unsafe void gma (global::NorveVia.Platform.NativeInterop.Eka.Garratra.TrafficEventsStub* a, global::NorveVia.Platform.NativeInterop.Eka.Garratra.ITrafficEvents @object)
  {
    var handle = new System.IntPtr(*(int*)((byte*)a + 8));
    var gcHandle = (global::System.Runtime.InteropServices.GCHandle) handle;
    gcHandle.Target = @object;
  }

  /// <summary>
  /// hmr converts the remaining-traffic data inside the try before OnTrafficChanged is called.
  /// </summary>
  internal static unsafe int gmb (global::NorveVia.Platform.NativeInterop.Eka.Garratra.TrafficEventsStub* a, global::vpn_client.RemainingTrafficInfo* trafficInfo)
  {
    var theObject = Module1.hff((global::NorveVia.UI.Clr.zg*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    try
    {
      var managedTrafficInfo = hmr(trafficInfo);
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnTrafficChanged(managedTrafficInfo)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// Stores the connection-status handler in the stub's GCHandle.
  /// </summary>
  internal static unsafe void gme (global::NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.UcpConnectionStatusEventStub* a, global::NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpConnectionStatusEvent @object)
  {
    var handle = new System.IntPtr(*(int*)((byte*)a + 8));
    var gcHandle = (global::System.Runtime.InteropServices.GCHandle) handle;
    gcHandle.Target = @object;
  }

  /// <summary>
  /// Copies the status value out of the pointer and gives that copy to hms, so the handler never
  /// sees the native pointer.
  /// </summary>
  internal static unsafe int gmf (global::NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.UcpConnectionStatusEventStub* a, global::eka.pz* status)
  {
    var theObject = Module1.hfb((global::NorveVia.UI.Clr.zf*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    try
    {
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnConnectionStatusChanged(hms(*status))?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// Stores the account-status handler in the stub's GCHandle; gmj, gmk and gml read it back
  /// through hez.
  /// </summary>
  internal static unsafe void gmi (global::NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.UcpAccountStatusEventStub* a, global::NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpAccountStatusEvent @object)
  {
    var handle = new System.IntPtr(*(int*)((byte*)a + 8));
    var gcHandle = (global::System.Runtime.InteropServices.GCHandle) handle;
    gcHandle.Target = @object;
  }

  /// <summary>
  /// isActivated arrives as a one-byte value, as the U1 marshaling attribute specifies, and is
  /// passed on unchanged.
  /// </summary>
  internal static unsafe int gmj (global::NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.UcpAccountStatusEventStub* a, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isActivated, global::datetime_t* expiryDate)
  {
    var theObject = Module1.hez((global::NorveVia.UI.Clr.ze*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    try
    {
      global::System.DateTime param1;
      {
        // The native datetime is copied to a local before gfs converts it to System.DateTime.
        var src = *expiryDate;
        param1 = gfs(src);
      }
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnAccountStatusChanged(isActivated, param1)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  /// <summary>
  /// OnAccountCreationFailed receives the native error code unchanged; gml below does the same with
  /// OnRegistrationFailed through the same hez lookup.
  /// </summary>
  internal static unsafe int gmk (global::NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.UcpAccountStatusEventStub* a, int errorCode)
  {
    var theObject = Module1.hez((global::NorveVia.UI.Clr.ze*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    try
    {
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnAccountCreationFailed(errorCode)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }

  internal static unsafe int gml (global::NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.UcpAccountStatusEventStub* a, int errorCode)
  {
    var theObject = Module1.hez((global::NorveVia.UI.Clr.ze*)((byte*)a + 8));
    if (theObject == null)
    {
      return 1;
    }
    try
    {
      return (int)((global::eka.result_code.RtlSuccessCode)(theObject.OnRegistrationFailed(errorCode)?0 : 1));
    }
    catch (global::System.Exception __ex)
    {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__ex);
    }
    return unchecked((int)0x80000072U);
  }
}
