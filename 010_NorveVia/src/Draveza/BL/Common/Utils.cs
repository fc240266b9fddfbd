/*
 * Extension helpers for activation logic that summarize activation codes for tracing and classify
 * license check results by key type. They also map licenses to agreement types and classify error
 * codes, connection statuses and hybrid licensing states. Each license predicate first requires
 * IsLicenseExists, so a null CheckInfo, or one whose invalid reason is Unknown, yields false
 * before KeyInfo is read.
 */
using System;

using NorveVia.UI.Core.Agreements;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Enums.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Kis.BL.Activation;
using NorveVia.Platform.NativeInterop.Eka.Bl.Licensing;

using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;

namespace NorveVia.Kis.BL.Common;

internal static class Utils
{
    /// <summary>
    /// Reports only the code's length, so a 25-character code traces as "25 chars" and the trace
    /// text never contains the code itself.
    /// </summary>
    public static string GetActivationCodeTrace(this string activationCode) => string.IsNullOrEmpty(activationCode) ? "no code" : $"{activationCode.Length} chars";

    /// <summary>
    /// Negative day counts clamp to zero before the unsigned cast, so a value of -3 gives 0 instead
    /// of wrapping to a huge number.
    /// </summary>
    public static uint GetActiveLicenseDaysToExpiration(this CheckInfo licenseInfo) => (uint)(licenseInfo.DaysTillLicenseExpiration < 0 ? 0 : licenseInfo.DaysTillLicenseExpiration);
    public static bool IsLicenseExists(this CheckInfo licenseInfo) => licenseInfo is not null && licenseInfo.InvalidReason is not InvalidReason.Unknown;
    /// <summary>
    /// Commercial and both subscription key types count as chargeable, while Free, Trial, Beta and
    /// any other type do not.
    /// </summary>
    public static bool IsLicenseChargable(this CheckInfo licenseInfo) => IsLicenseExists(licenseInfo) && licenseInfo.KeyInfo.Type switch
    {
        KeyType.Commercial => true,
        KeyType.SubscriptionBlocked => true,
        KeyType.Subscription => true,
        _ => false
    };
    public static bool IsSubscription(this CheckInfo licenseInfo) => IsLicenseExists(licenseInfo) && licenseInfo.KeyInfo.Type switch
    {
        KeyType.SubscriptionBlocked => true,
        KeyType.Subscription => true,
        _ => false
    };
    public static bool IsFree(this CheckInfo licenseInfo) => IsLicenseExists(licenseInfo) && licenseInfo.KeyInfo.Type == KeyType.Free;
    public static bool IsTrial(this CheckInfo licenseInfo) => IsLicenseExists(licenseInfo) && licenseInfo.KeyInfo.Type == KeyType.Trial;
    public static bool IsBeta(this CheckInfo licenseInfo) => IsLicenseExists(licenseInfo) && licenseInfo.KeyInfo.Type == KeyType.Beta;

    /// <summary>
    /// A null reference passes a null CheckInfo on, which yields Undefined.
    /// </summary>
    public static BrinenoAgreementType GetAgreementType(this IResolvedLicenseReference licenseReference) => GetAgreementType(licenseReference?.LicenseInfo);
    /// <summary>
    /// Undefined when no license exists; otherwise account-based keys map to MyDaldario and all
    /// others to GenericLicense.
    /// </summary>
    public static BrinenoAgreementType GetAgreementType(this CheckInfo checkInfo) => IsLicenseExists(checkInfo) is not true ? BrinenoAgreementType.Undefined : checkInfo.KeyInfo.IsAccountBased ? BrinenoAgreementType.MyDaldario : BrinenoAgreementType.GenericLicense;

    /// <summary>
    /// Uses the accessor only when the option holds a resolved reference, and an empty option or an
    /// unresolved reference returns defaultValue.
    /// </summary>
    public static T GetPreinstalledLicenseData<T>(this Option<ILicenseReference> licenseReferenceOpt, T defaultValue, Func<IResolvedLicenseReference, T> accessor) =>
        licenseReferenceOpt.HasValue && licenseReferenceOpt.Value is IResolvedLicenseReference resolvedReference
            ? accessor(resolvedReference)
            : defaultValue;

    /// <summary>
    /// Network problems reported by either converter, plus eAgain and eTimeout results, count as
    /// recoverable.
    /// </summary>
    public static bool IsRecoverableError(this int errorCode) =>
        ResultConverter.IsNetworkProblem(errorCode) ||
        ResultConverter.ConvertResultToEnum(errorCode) is ResultCode.eAgain or ResultCode.eTimeout ||
        ActivationErrorConverter.IsNetworkProblem(errorCode);

    public static bool IsConnected(this ConnectionStatus status) =>
        status is ConnectionStatus.Connected;

    /// <summary>
    /// Connecting counts as registered along with Registered, while only Connected satisfies
    /// IsConnected.
    /// </summary>
    public static bool IsRegistered(this ConnectionStatus status) =>
        status is ConnectionStatus.Registered or ConnectionStatus.Connecting;

    /// <summary>
    /// Any state not in this list returns false.
    /// </summary>
    public static bool IsProgressState(this HybridLicensingState state) => state switch
    {
        HybridLicensingState.Initialization or
        HybridLicensingState.NeedConfirmation or
        HybridLicensingState.ConfirmationSent or
        HybridLicensingState.ConverterDownload or
        HybridLicensingState.ConverterUnpack or
        HybridLicensingState.MergerDownload or
        HybridLicensingState.MergerUnpack or
        HybridLicensingState.Applying or
        HybridLicensingState.Starting => true,
        _ => false
    };
}
