/*
 * Holds the static entry points that native event sources call, one per event. Each receives a
 * pointer to a stub struct whose __service field leads to the managed handler. Each Set…Ptr method
 * writes a handler object into the GCHandle whose value sits in __service, and the event methods
 * pass that field's address to a Get… helper to fetch a handler back. Every event method follows
 * one pattern: no handler yields 1, the handler's bool maps to 0 for true and 1 for false, and
 * exceptions go to NativeInteropExceptionPolicy before eUnknownException is returned as an int.
 * All native-to-managed conversions run inside the try, so a failed conversion takes the same
 * exception path.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;

internal partial class Module1
{
#pragma warning disable 1591 
    /// <summary>
    /// Forwards a native file-info result to the IFileInfoCallback handler found through the stub.
    /// Both the file name and the native FileInfo struct are converted to managed values before the
    /// handler sees them.
    /// </summary>
    internal static unsafe int FileInfoReceived(FileInfoCallbackStub* stub, eka.types.NativeString* fileName, ksn.facade.hips.FileInfo* fileInfo)
    {
        // The helper gets the address of __service rather than its value, so it reads whatever the
        // stub holds at call time.
        IFileInfoCallback self = GetFileInfoCallback(&stub->__service);
        if (self == null)
        {
            // This is the same code a handler returns for false, so the native caller cannot tell
            // a missing handler from a declined event.
            return 1;
        }

        try
        {
            // Both conversions run before OnFileInfoReceived. If either throws, the handler is
            // never called and control goes to the catch.
            var handled = self.OnFileInfoReceived(StringUtils.ToString(fileName), fileInfo->ToManagedObject());
            // True maps to 0 and false to 1. A handler returning false, for example, makes the
            // native caller receive 1.
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            // The exception is passed to the shared policy instead of escaping to the native
            // caller. If the policy call returns, execution falls through to the error code below.
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        // Reached only after a caught exception, since the no-handler and handled paths return
        // earlier. The enum is cast so it travels in the same int return slot as 0 and 1.
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Reports a failed file-info lookup. errorCode goes to the handler unchanged, and only the
    /// handler's bool decides what the native side receives, not errorCode.
    /// </summary>
    internal static unsafe int FileInfoFailed(FileInfoCallbackStub* stub, eka.types.NativeString* fileName, int errorCode)
    {
        IFileInfoCallback self = GetFileInfoCallback(&stub->__service);
        if (self == null)
        {
            return 1;
        }

        try
        {
            var handled = self.OnFileInfoFailed(StringUtils.ToString(fileName), errorCode);
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Installs the managed object that ThreatsChanged will dispatch to. The value in __service is
    /// turned into a GCHandle; that conversion throws InvalidOperationException when the value is
    /// zero, so the stub must already carry an allocated handle.
    /// </summary>
    internal static unsafe void SetThreatEventsPtr(ThreatEventsStub* stub, IThreatEvents @object)
    {
        var handle = (GCHandle) new IntPtr(stub->__service);
        // GCHandle is a struct, but Target writes into the shared handle table entry, so the new
        // object is visible to anyone holding the same handle value.
        handle.Target = @object;
    }

    /// <summary>
    /// Delivers a batch of threat changes. The native ThreatChanges struct is converted as a whole
    /// before OnThreatsChanged runs, so the handler never touches native memory.
    /// </summary>
    internal static unsafe int ThreatsChanged(ThreatEventsStub* stub, eka.types.ThreatChanges *threatChanges)
    {
        IThreatEvents self = GetThreatEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }
            
        try
        {
            var changes = threatChanges->ToManagedObject();
            var handled = self.OnThreatsChanged(changes);
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Same handle-replacement step as SetThreatEventsPtr, applied to the ignored-update registry
    /// stub that ProductAdded and ProductRemoved below read from.
    /// </summary>
    internal static unsafe void SetIgnoredUpdateRegistryEventsPtr(IgnoredUpdateRegistryEventsStub* stub, IIgnoredUpdateRegistryEvents @object)
    {
        var handle = (GCHandle) new IntPtr(stub->__service);
        handle.Target = @object;
    }

    /// <summary>
    /// The first of several ProductAdded overloads in this class; the stub pointer type alone
    /// selects this one. productId is passed through as a raw uint with no conversion.
    /// </summary>
    internal static unsafe int ProductAdded(IgnoredUpdateRegistryEventsStub* stub, uint productId)
    {
        IIgnoredUpdateRegistryEvents self = GetIgnoredUpdateRegistryEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }

        try
        {
            var handled = self.OnProductAdded(productId);
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Overload for the ignored-update registry stub; the productId is forwarded unchanged to
    /// OnProductRemoved.
    /// </summary>
    internal static unsafe int ProductRemoved(IgnoredUpdateRegistryEventsStub* stub, uint productId)
    {
        IIgnoredUpdateRegistryEvents self = GetIgnoredUpdateRegistryEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }

        try
        {
            var handled = self.OnProductRemoved(productId);
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Stores the handler for the outdated-product registry stub, used by the three callbacks that
    /// follow.
    /// </summary>
    internal static unsafe void SetOutdatedProductRegistryEventsPtr(OutdatedProductRegistryEventsStub* stub, IOutdatedProductRegistryEvents @object)
    {
        var handle = (GCHandle) new IntPtr(stub->__service);
        handle.Target = @object;
    }

    /// <summary>
    /// The native update status is mapped to its managed enum with ToEnum inside the try, so a
    /// failed mapping is handled like a handler exception.
    /// </summary>
    internal static unsafe int ProductAdded(OutdatedProductRegistryEventsStub* stub, uint productId, eka.NativeProductUpdateStatus status)
	{
        IOutdatedProductRegistryEvents self = GetOutdatedProductRegistryEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }

        try
        {
            var handled = self.OnProductAdded(productId, status.ToEnum());
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// The native callback name differs from the handler method it reaches, OnProductStatusChange.
    /// The native ProductStatusChange struct is converted in full before the call.
    /// </summary>
    internal static unsafe int ProductChanged(OutdatedProductRegistryEventsStub* stub, antimalware.patch_management.ProductStatusChange *change)
    {
        IOutdatedProductRegistryEvents self = GetOutdatedProductRegistryEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }
            
        try
        {
            var handled = self.OnProductStatusChange(change->ToManagedObject());
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Overload chosen by the outdated-product stub type; it shares its name with the
    /// ignored-update version but reaches a different handler interface.
    /// </summary>
    internal static unsafe int ProductRemoved(OutdatedProductRegistryEventsStub* stub, uint productId)
    {
        IOutdatedProductRegistryEvents self = GetOutdatedProductRegistryEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }
            
        try
        {
            var handled = self.OnProductRemoved(productId);
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Stores the handler for the extended update status stub. All five extended-status callbacks
    /// below read through this same __service field.
    /// </summary>
    internal static unsafe void SetExtendedUpdateStatusEventsPtr(ExtendedUpdateStatusEventsStub* stub, IExtendedUpdateStatusEvents @object)
    {
        var handle = (GCHandle) new IntPtr(stub->__service);
        handle.Target = @object;
    }

    /// <summary>
    /// Same shape as the outdated-product ProductAdded, but the status is the native extended
    /// update status, mapped by its own ToEnum.
    /// </summary>
    internal static unsafe int ProductAdded(ExtendedUpdateStatusEventsStub* stub, uint product, eka.NativeExtendedUpdateStatus status)
	{
        IExtendedUpdateStatusEvents self = GetExtendedUpdateStatusEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }

        try
        {
            var handled = self.OnProductAdded(product, status.ToEnum());
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Converts the vulnerability-prevention ExtendedUpdateStatusChange struct and hands it to
    /// OnProductStatusChange. The method name on this handler matches the outdated-product one,
    /// while the argument type differs.
    /// </summary>
    internal static unsafe int ProductChanged(ExtendedUpdateStatusEventsStub* stub, bl.vulnerability_prevention.ExtendedUpdateStatusChange *change)
    {
        IExtendedUpdateStatusEvents self = GetExtendedUpdateStatusEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }
            
        try
        {
            var handled = self.OnProductStatusChange(change->ToManagedObject());
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Removal notice for the extended-status registry; the product number is forwarded as is.
    /// </summary>
    internal static unsafe int ProductRemoved(ExtendedUpdateStatusEventsStub* stub, uint product)
    {
        IExtendedUpdateStatusEvents self = GetExtendedUpdateStatusEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }
            
        try
        {
            var handled = self.OnProductRemoved(product);
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Signals that an update for the given product was canceled. No payload beyond the product
    /// number is passed.
    /// </summary>
    internal static unsafe int UpdateCanceled(ExtendedUpdateStatusEventsStub* stub, uint product)
    {
        IExtendedUpdateStatusEvents self = GetExtendedUpdateStatusEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }

        try
        {
            var handled = self.OnUpdateCanceled(product);
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// isPostponed is declared as a one-byte boolean for marshaling, so the native side supplies a
    /// single byte rather than a four-byte value. The handler gets both the product and the flag,
    /// which lets one callback report postponement and its reversal.
    /// </summary>
    internal static unsafe int UpdatePostponed(ExtendedUpdateStatusEventsStub* stub, uint product, [MarshalAs(UnmanagedType.U1)] bool isPostponed)
    {
        IExtendedUpdateStatusEvents self = GetExtendedUpdateStatusEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }

        try
        {
            var handled = self.OnUpdatePostponed(product, isPostponed);
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Stores the handler for home network manager events, read by ConnectionStateChanged.
    /// </summary>
    internal static unsafe void SetHomeNetworkManagerEventsPtr(HomeNetworkManagerEventsStub* stub, IHomeNetworkManagerEvents @object)
    {
        var handle = (GCHandle) new IntPtr(stub->__service);
        handle.Target = @object;
    }

    /// <summary>
    /// Both state arguments arrive as pointers and are dereferenced by ToEnum. The current state
    /// goes first and the previous one second, matching the handler's parameter order; swapping
    /// them would invert every reported transition.
    /// </summary>
    internal static unsafe int ConnectionStateChanged(HomeNetworkManagerEventsStub *stub, bl.home_device_protection.NetworkConnectionState *connectionState, bl.home_device_protection.NetworkConnectionState *prevConnectionState)
    {
        IHomeNetworkManagerEvents self = GetHomeNetworkManagerEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }
            
        try
        {
            var handled = self.ConnectionStateChanged(connectionState->ToEnum(), prevConnectionState->ToEnum());
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Stores the handler used by the three device registry callbacks below.
    /// </summary>
    internal static unsafe void SetHomeDeviceRegistryEventsPtr(HomeDeviceRegistryEventsStub* stub, IHomeDeviceRegistryEvents @object)
    {
        var handle = (GCHandle) new IntPtr(stub->__service);
        handle.Target = @object;
    }

    /// <summary>
    /// The three device callbacks convert the same DeviceInformation struct type and differ only in
    /// which handler method they call. The parameter name devcie is used as it stands.
    /// </summary>
    internal static unsafe int DeviceAdded(HomeDeviceRegistryEventsStub *stub, bl.home_device_protection.DeviceInformation *devcie)
    {
        IHomeDeviceRegistryEvents self = GetHomeDeviceRegistryEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }
            
        try
        {
            var handled = self.DeviceAdded(devcie->ToManagedObject());
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Converts the removed device's native record in full before the handler runs.
    /// </summary>
    internal static unsafe int DeviceRemoved(HomeDeviceRegistryEventsStub *stub, bl.home_device_protection.DeviceInformation *devcie)
    {
        IHomeDeviceRegistryEvents self = GetHomeDeviceRegistryEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }
            
        try
        {
            var handled = self.DeviceRemoved(devcie->ToManagedObject());
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// A changed device arrives as a full DeviceInformation record, not a difference, and is
    /// converted the same way as for addition and removal.
    /// </summary>
    internal static unsafe int DeviceChanged(HomeDeviceRegistryEventsStub *stub, bl.home_device_protection.DeviceInformation *devcie)
    {
        IHomeDeviceRegistryEvents self = GetHomeDeviceRegistryEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }
            
        try
        {
            var handled = self.DeviceChanged(devcie->ToManagedObject());
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Stores the handler for device search events, read by NetworkSearchStateChanged.
    /// </summary>
    internal static unsafe void SetHomeDeviceSearcherEventsPtr(HomeDeviceSearcherEventsStub* stub, IHomeDeviceSearcherEvents @object)
    {
        var handle = (GCHandle) new IntPtr(stub->__service);
        handle.Target = @object;
    }

    /// <summary>
    /// Converts the native meshId string and forwards it with the one-byte discovery flag, which
    /// reports whether discovery is running for that mesh.
    /// </summary>
    internal static unsafe int NetworkSearchStateChanged(HomeDeviceSearcherEventsStub* stub, eka.types.NativeString *meshId, [MarshalAs(UnmanagedType.U1)] bool isDiscoveryRunning)
    {
        IHomeDeviceSearcherEvents self = GetHomeDeviceSearcherEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }

        try
        {
            var handled = self.NetworkSearchStateChanged(StringUtils.ToString(meshId), isDiscoveryRunning);
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Stores the handler for wireless weak-settings events.
    /// </summary>
    internal static unsafe void SetWirelessWeakSettingsEventsPtr(WirelessWeakSettingsEventsStub* stub, IWirelessWeakSettingsEvents @object)
    {
        var handle = (GCHandle) new IntPtr(stub->__service);
        handle.Target = @object;
    }

    /// <summary>
    /// The native WirelessNetworkWeakSettings struct is converted to a managed object before the
    /// handler call.
    /// </summary>
    internal static unsafe int WeakSettingsChanged(WirelessWeakSettingsEventsStub* stub, bl.home_device_protection.WirelessNetworkWeakSettings *weakSettings)
    {
        IWirelessWeakSettingsEvents self = GetWirelessWeakSettingsEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }
            
        try
        {
            var handled = self.OnWeakSettingsChanged(weakSettings->ToManagedObject());
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Stores the handler for open-port scanner events.
    /// </summary>
    internal static unsafe void SetOpenPortsScannerEventsPtr(OpenPortsScannerEventsStub* stub, IOpenPortsScannerEvents @object)
    {
        var handle = (GCHandle) new IntPtr(stub->__service);
        handle.Target = @object;
    }

    /// <summary>
    /// Carries no data beyond the stub: the native side only signals that open-port information
    /// changed, so the handler receives no arguments.
    /// </summary>
    internal static unsafe int OpenPortsInfoChanged(OpenPortsScannerEventsStub* stub)
    {
        IOpenPortsScannerEvents self = GetOpenPortsScannerEvents(&stub->__service);
        if (self == null)
        {
            return 1;
        }
            
        try
        {
            var handled = self.OpenPortsInfoChanged();
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// The four application control session callbacks share one handler object. Like
    /// ThreatsChanged, each converts its change set inside the try.
    /// </summary>
    internal static unsafe int ApplicationsChanged(ApplicationControlSessionCallbackStub* stub, eka.types.ApplicationChanges *changes)
    {
        // The same Get helper resolves the handler in all four application-control callbacks, so
        // one installed object receives application, resource, rule and firewall changes alike.
        IApplicationControlSessionCallback self = GetApplicationControlSessionCallback(&stub->__service);
        if (self == null)
        {
            return 1;
        }
            
        try
        {
            var managedChanges = changes->ToManagedObject();
            var handled = self.OnApplicationsChanged(managedChanges);
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Resource change sets follow the same convert-then-dispatch steps, using the ResourceChanges
    /// conversion.
    /// </summary>
    internal static unsafe int ResourcesChanged(ApplicationControlSessionCallbackStub* stub, eka.types.ResourceChanges *changes)
    {
        IApplicationControlSessionCallback self = GetApplicationControlSessionCallback(&stub->__service);
        if (self == null)
        {
            return 1;
        }
            
        try
        {
            var managedChanges = changes->ToManagedObject();
            var handled = self.OnResourcesChanged(managedChanges);
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Rule change sets are converted to their managed form before OnRulesChanged runs.
    /// </summary>
    internal static unsafe int RulesChanged(ApplicationControlSessionCallbackStub* stub, eka.types.RuleChanges *changes)
    {
        IApplicationControlSessionCallback self = GetApplicationControlSessionCallback(&stub->__service);
        if (self == null)
        {
            return 1;
        }
            
        try
        {
            var managedChanges = changes->ToManagedObject();
            var handled = self.OnRulesChanged(managedChanges);
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }

    /// <summary>
    /// Firewall rule changes have their own native struct type and handler method but take the same
    /// return-code path as the other three.
    /// </summary>
    internal static unsafe int FirewallRulesChanged(ApplicationControlSessionCallbackStub* stub, eka.types.FirewallRuleChanges *changes)
    {
        IApplicationControlSessionCallback self = GetApplicationControlSessionCallback(&stub->__service);
        if (self == null)
        {
            return 1;
        }
            
        try
        {
            var managedChanges = changes->ToManagedObject();
            var handled = self.OnFirewallRulesChanged(managedChanges);
            return handled ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        
        return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
    }
#pragma warning restore 1591
}
