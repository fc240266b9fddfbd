using System;
using System.Diagnostics;

using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Log;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.BL.Common;

public static class MyDaldarioAgreementChecker
{
    /// <summary>
    /// Accepting either one of these is enough to satisfy a connection request.
    /// </summary>
    private static readonly AgreementType[] _requiredConnectionAgreements =
    {
        AgreementType.DataProcessing,
        AgreementType.MyDaldarioLicensing
    };

    private static ComponentTracer Trace { get; } = ComponentTracer.Get("Activation");

    /// <summary>
    /// Checks if acceptance of current desired(!) agreement type is required.
    /// </summary>
    public static bool IsAgreementAcceptanceRequired(BrinenoAgreementType desiredAgreementType, ProductEnvironment environment, Predicate<AgreementType> isAgreementAccepted, BrinenoAgreementType? acceptedAgreement, ILicenseInfoProvider licenseInfoProvider)
    {
        // Outside GDPR regions, or with no desired type, nothing ever needs acceptance.
        if (desiredAgreementType == BrinenoAgreementType.Undefined || !environment.IsGdprRegion)
        {
            Trace.TraceDebug($"Accepting of MyDaldario agreement is not required (desired={desiredAgreementType})");
            return false;
        }

        switch (desiredAgreementType)
        {
            case BrinenoAgreementType.MyDaldarioConnection:
                // Finds the first already accepted agreement in the list; -1 means none is
                // accepted and acceptance is required.
                var index = Array.FindIndex(_requiredConnectionAgreements, isAgreementAccepted);
                if (index < 0)
                    break;
                Trace.TraceDebug($"{_requiredConnectionAgreements[index]} agreement is already accepted (desired={desiredAgreementType})");
                return false;

            // A generic license is satisfied by an accepted licensing agreement; otherwise it
            // falls through to the required result.
            case BrinenoAgreementType.GenericLicense when isAgreementAccepted(AgreementType.MyDaldarioLicensing):
                Trace.TraceDebug($"{AgreementType.MyDaldarioLicensing} agreement is already accepted (desired={desiredAgreementType})");
                return false;

            //The commercial product supports four types of activation:
            //Through a generic license(MyDaldario Licensing agreement is not required).
            //Through a MyDaldario account (MyDaldario Licensing agreement is required).
            //Using a key file (MyDaldario Licensing agreement is not required).
            //Using a subscription (MyDaldario Licensing agreement is not required).
            //The first and second types (generic license and MyDaldario account) must have the second agreement.
            case BrinenoAgreementType.MyDaldario:
                // An agreement type passed by the caller takes priority; the current license is
                // queried only when none was given.
                var currentAgreementType = acceptedAgreement ?? licenseInfoProvider.GetLicenseInfo().GetAgreementType();
                Trace.TraceDebug($"Current agreement type {currentAgreementType}. Accepted agreement has value {acceptedAgreement.HasValue}");
                // Both conditions are needed: an accepted licensing agreement does not help while
                // the current license is not account-based.
                if (currentAgreementType == BrinenoAgreementType.MyDaldario && isAgreementAccepted(AgreementType.MyDaldarioLicensing))
                {
                    Trace.TraceDebug($"{AgreementType.MyDaldarioLicensing} agreement is already accepted (desired={desiredAgreementType})");
                    return false;
                }
                break;
        }
        // Reached for every case that did not return early, including desired types not listed in
        // the switch.
        Trace.TraceDebug($"MyDaldario agreement acceptance is required (desired={desiredAgreementType})");
        return true;
    }
}
