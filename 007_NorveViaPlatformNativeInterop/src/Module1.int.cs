using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Native reader of an optional IP address field (the banned hosts, the home-network gateway and device addresses):
/// declared as the other native readers of Module1 are; the native product decodes the field.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.UI.Framework.Eka.Optional.Option<global::System.Net.IPAddress> ReadOptionalIpAddress(void* p0);
}

/// <summary>
/// Native entry points of the event subscriptions that the interop's factory creates (the sink, its native source and
/// the service locator): declared as the other native entry points of Module1 are; the native product attaches the sink.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.Platform.NativeInterop.Eka.ISubscriptionController* SubscribeRaVpnTaskEvents(global::NativeLayouts.IServiceLocator* p0, object p1, global::NativeLayouts.IObject* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.Platform.NativeInterop.Eka.ISubscriptionController* SubscribePersonalCloudStatusEvents(global::NativeLayouts.IServiceLocator* p0, object p1, global::NativeLayouts.IObject* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.Platform.NativeInterop.Eka.ISubscriptionController* SubscribeRollbackAvailabilityEvents(global::NativeLayouts.IServiceLocator* p0, object p1, global::NativeLayouts.IObject* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.Platform.NativeInterop.Eka.ISubscriptionController* SubscribePlcStorageEvents(global::NativeLayouts.IServiceLocator* p0, object p1, global::NativeLayouts.IObject* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.Platform.NativeInterop.Eka.ISubscriptionController* SubscribeRegistrationEvents(global::NativeLayouts.IServiceLocator* p0, object p1, global::NativeLayouts.IObject* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.Platform.NativeInterop.Eka.ISubscriptionController* SubscribePortableModeRequests(global::NativeLayouts.IServiceLocator* p0, object p1, global::NativeLayouts.IObject* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.Platform.NativeInterop.Eka.ISubscriptionController* SubscribeCryptoArchiveEvents(global::NativeLayouts.IServiceLocator* p0, object p1, global::NativeLayouts.IObject* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.Platform.NativeInterop.Eka.ISubscriptionController* SubscribeChallengeResponseFacadeEvents(global::NativeLayouts.IServiceLocator* p0, object p1, global::NativeLayouts.IObject* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.Platform.NativeInterop.Eka.ISubscriptionController* CreateFeatureFlagsEventsSubscription(global::eka.IServiceLocator* p0, object p1, global::eka.IObject* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.Platform.NativeInterop.Eka.ISubscriptionController* vts(global::eka.IServiceLocator* p0, object p1, global::eka.IObject* p2);
}

/// <summary>
/// Native copy helpers that setters and marshalers call (the destination first, the source second), and native readers
/// of optional and endpoint fields: declared as the other native helpers of Module1 are; the native product does the work.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignNativeChars(global::NativeLayouts.types.NativeCharBuffer* p0, global::NativeLayouts.types.NativeCharBuffer* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void qjz(global::bl.BrowserSslProblemInfo* p0, global::bl.BrowserSslProblemInfo* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignString(global::eka.types.string_t* p0, global::eka.types.string_t* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void atxy(global::eka.types.djd* p0, global::eka.types.djd* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignSubMenuItem(global::ui.tray.SubMenuItem* p0, global::ui.tray.SubMenuItem* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe byte? ReadOptionalByte(global::NativeLayouts.OptionalByte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.UI.Framework.Eka.Optional.Option<global::System.Net.IPEndPoint> ReadIpEndpoint(global::NativeLayouts.ip_endpoint_t* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint wsz(global::NativeLayouts.NativeIntSlot080* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint ReadNativeIntSlot079(global::NativeLayouts.NativeIntSlot079* p0);
}

/// <summary>
/// The URL-masks "enabled value" record, laid out as the other enabled values are (Module1.EnabledValues.cs): the
/// enabled flag, one byte, first, the value at the next 8-byte boundary.
/// </summary>
internal partial class Module1
{
    internal static unsafe bool GetUrlMasksListEnabled(global::NativeLayouts.OptionalUrlMasksList* p) => *(byte*)p != 0;

    internal static unsafe void SetUrlMasksListEnabled(global::NativeLayouts.OptionalUrlMasksList* p, bool value) => *(byte*)p = value ? (byte)1 : (byte)0;

    internal static unsafe void* GetUrlMasksListValue(global::NativeLayouts.OptionalUrlMasksList* p) => (byte*)p + 8;
}

/// <summary>
/// The Prague struct-list and nested-struct fields of the popular-web-sites, notification-settings and net-zone
/// structs, read as the other Prague fields are (NativeFieldAccess).
/// </summary>
internal partial class Module1
{
    internal static global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.PopularWebSite> yjf(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, ulong offset, ulong size, ulong field)
        => global::NorveVia.Platform.NativeInterop.Details.NativeFieldAccess.ReadStructList<global::NorveVia.Platform.NativeInterop.Structs.PopularWebSite>(holder, offset, size, field);

    internal static global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.UserPopularWebSites> yjd(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, ulong offset, ulong size, ulong field)
        => global::NorveVia.Platform.NativeInterop.Details.NativeFieldAccess.ReadStructList<global::NorveVia.Platform.NativeInterop.Structs.UserPopularWebSites>(holder, offset, size, field);

    internal static global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.BLNotifySettingsPerComponent> ylb(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, ulong offset, ulong size, ulong field)
        => global::NorveVia.Platform.NativeInterop.Details.NativeFieldAccess.ReadStructList<global::NorveVia.Platform.NativeInterop.Structs.BLNotifySettingsPerComponent>(holder, offset, size, field);

    internal static global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.BLNotifySettingsPerSeverity> ylc(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, ulong offset, ulong size, ulong field)
        => global::NorveVia.Platform.NativeInterop.Details.NativeFieldAccess.ReadStructList<global::NorveVia.Platform.NativeInterop.Structs.BLNotifySettingsPerSeverity>(holder, offset, size, field);

    internal static global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.BLNotifySettingsPerId> yld(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, ulong offset, ulong size, ulong field)
        => global::NorveVia.Platform.NativeInterop.Details.NativeFieldAccess.ReadStructList<global::NorveVia.Platform.NativeInterop.Structs.BLNotifySettingsPerId>(holder, offset, size, field);

    internal static global::NorveVia.Platform.NativeInterop.Structs.BLNotifySettingsSet yle(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, ulong offset, ulong size, ulong field)
        => global::NorveVia.Platform.NativeInterop.Details.NativeFieldAccess.ReadStruct<global::NorveVia.Platform.NativeInterop.Structs.BLNotifySettingsSet>(holder, offset, size, field);

    internal static global::NorveVia.Platform.NativeInterop.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.IpMask> vku(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, ulong offset, ulong size, ulong field)
        => global::NorveVia.Platform.NativeInterop.Details.NativeFieldAccess.ReadStructList<global::NorveVia.Platform.NativeInterop.Structs.IpMask>(holder, offset, size, field);
}
