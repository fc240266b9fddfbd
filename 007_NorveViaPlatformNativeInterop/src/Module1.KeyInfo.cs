using System;
using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Members of Module1 that the licensing wrappers call and that no Module1 file declared: the native key
/// record's copy (native code of this mixed-mode assembly, declared as Module1.19 declares its native
/// helpers) and the guid reader in the NativeLayouts spelling that TicketIdT passes.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignKeyInfo(kes_platform.licensing.key_info_t* to, kes_platform.licensing.key_info_t* from);

    internal static unsafe Guid ToGuid(NativeLayouts.guid_t* from)
    {
        return ToManagedGuid(from);
    }
}

/// <summary>
/// The KesPlatform licensing records' helpers (Eka/KesPlatform/Licensing): the nested record copies are
/// native code of this mixed-mode assembly, declared as AssignKeyInfo is; the text and guid readers hand
/// on to the readers that Module1.AnyStruct.cs and Module1.Guid.cs declare.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void pmd(kes_platform.licensing.subscription_info_t* to, kes_platform.licensing.subscription_info_t* from);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void pmf(kes_platform.licensing.key_additional_info_t* to, kes_platform.licensing.key_additional_info_t* from);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void CopyCheckLicensesInfo(kes_platform.licensing.CheckLicensesInfo* to, kes_platform.licensing.CheckLicensesInfo* from);

    internal static unsafe string ucg(eka.types.fb* text)
    {
        return new string(aavj(text));
    }

    internal static unsafe Guid uci(eka.guid_t* from)
    {
        return ToManagedGuid((NativeLayouts.guid_t*)from);
    }
}

/// <summary>The KesPlatform license state subscription (KesPlatform.Licensing.LicenseStateEventsSubscription.cs), declared as Module1.int.cs declares the other subscriptions.</summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.Platform.NativeInterop.Eka.ISubscriptionController* SubscribeLicenseStateEvents(global::NativeLayouts.IServiceLocator* p0, object p1, global::NativeLayouts.IObject* p2);
}
