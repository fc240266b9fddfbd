/*
 * Declares the native agreements service. It reads agreement info, records or schedules
 * acceptance, and queries acceptance facts by type, id or version. Results come back as one-byte
 * bools, ResultCode values or an AcceptanceFact, and lists are filled through ref IList arguments.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IAgreementsService</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/agreements.h).</para>
/// </remarks>
[Interface(Id = 2369099032)]
public interface IAgreementsService : IUnknownInterface, IDisposable
{
    [return: MarshalAs(UnmanagedType.U1)]
    bool PostInstall();

    /// <summary>
    /// ClearScheduleRegisterAgreement is its counterpart for the scheduled registration.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ScheduleRegisterAgreement(AcceptanceFact fact);

    /// <summary>
    /// The list goes by ref so the native side can fill or replace it, apart from the returned
    /// bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetAgreementsInfo(ref IList<AgreementInfo> agreements);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetAuxiliaryAgreementsInfo(ref IList<AgreementInfo> agreements);

    ResultCode SetAgreementAccepted(string type, [MarshalAs(UnmanagedType.U1)] bool isAccepted);

    ResultCode GetAgreementAcceptedFact(string type);

    /// <summary>
    /// Keyed by agreement id rather than type, and returns the fact itself instead of a ResultCode.
    /// </summary>
    AcceptanceFact GetAgreementAcceptedFactEx(string agreementId);

    ResultCode GetMainAgreementAcceptedFact(string type);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsAgreementAvailable(string type);

    /// <summary>
    /// Sets acceptance for one version of a type, whereas SetAgreementAccepted takes no version.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool SetVersionedAgreementAccepted(string type, string version, [MarshalAs(UnmanagedType.U1)] bool isAccepted);

    [return: MarshalAs(UnmanagedType.U1)]
    bool ClearScheduleRegisterAgreement();

    /// <summary>
    /// Applies a whole list of id and acceptance pairs in one call.
    /// </summary>
    ResultCode SetAgreementsAcceptance(IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.AgreementIdAcceptance> info);
}
