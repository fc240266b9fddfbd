// Stand-in for the native product: the entry points over the marketplace offer's optional fields that
// NotificationScheduleV2.cs calls (whether a slot is empty, where its value is), and the managed copies of
// those values, which the product's native serializer makes (these machines do not have it).
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;
using Ipm = NorveVia.Platform.NativeInterop.Eka.Ipm;

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool wam(byte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ipm.MarketplaceProductPopup* wan(byte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool wai(byte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ipm.MarketplaceProductSystemRequirements* waj(byte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool wae(byte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ipm.MarketplaceProductAgreements* waf(byte* p0);

    /// <summary>The optional message box settings: the entry points ConvertExtensions.Ipm.cs declares.</summary>
    internal static unsafe bool waa(byte* p0) => IsOptionalMessageBoxSettingsEmpty(p0);

    internal static unsafe product_platform.ipm.MessageBoxSettings* wab(byte* p0) => GetOptionalMessageBoxSettingsValue(p0);

    /// <summary>The optional notification schedule: the entry points ConvertExtensions.Ipm.cs declares.</summary>
    internal static unsafe bool vzw(byte* p0) => IsOptionalNotificationScheduleEmpty(p0);

    internal static unsafe ipm.NotificationScheduleV2* vzx(byte* p0) => GetOptionalNotificationScheduleValue(p0);

    /// <summary>
    /// The optional flag. Module1.14.cs, still left out, holds the managed form of this read; this
    /// declaration goes when that file is built.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool? rtn(eka.bnx* p0);

    internal static unsafe Ipm.MarketplaceProductPopup rud(ipm.MarketplaceProductPopup* value) => throw NativeObjectCall.Absent();

    internal static unsafe Ipm.MarketplaceProductSystemRequirements ruf(ipm.MarketplaceProductSystemRequirements* value) => throw NativeObjectCall.Absent();

    internal static unsafe Ipm.MarketplaceProductAgreements ruh(ipm.MarketplaceProductAgreements* value) => throw NativeObjectCall.Absent();

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.MessageBoxSettings ruj(product_platform.ipm.MessageBoxSettings* value) => throw NativeObjectCall.Absent();

    internal static unsafe Ipm.NotificationScheduleV2 rul(ipm.NotificationScheduleV2* value) => throw NativeObjectCall.Absent();
}
