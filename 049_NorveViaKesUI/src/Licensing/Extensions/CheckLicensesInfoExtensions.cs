/*
 * Extension methods answer license questions about a CheckLicensesInfo, which holds one primary
 * license instance and a collection of secondary instances identified by SlotId, each with an
 * active and a reserve license check. The parameterless queries read only the primary instance.
 * The overloads taking isPrimary and slotId pick an instance through GetCheckLicenseInstanceInfo,
 * which throws, or TryGetCheckLicenseInstanceInfo, which returns false. Every slot lookup that
 * returns or removes an entry first passes AssertSlotId, which requires exactly one secondary with
 * that SlotId, and only then uses First. HasAnyLicense and HasSupportedFunctionality check the
 * primary first and then every secondary.
 */
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Licensing.Extensions;

public static class CheckLicensesInfoExtensions
{
    public static bool HasActiveLicense(this CheckLicensesInfo checkLicensesInfo)
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));
        // Only the primary instance's active check is read; any license held by a secondary is
        // ignored here.
        return checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.HasLicense();
    }

    public static bool HasActiveSecondaryLicense(this CheckLicensesInfo checkLicensesInfo)
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));
        // True as soon as one secondary has an active license; an empty secondary collection gives
        // false, whatever the primary holds.
        return checkLicensesInfo.SecondaryLicenseInstancesInfo.Any(
            ci => ci.ActiveLicenseCheckInfo.HasLicense());
    }

    public static bool HasReserveLicense(this CheckLicensesInfo checkLicensesInfo)
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));
        // Reads only the primary's reserve check; a reserve license on a secondary does not count.
        return checkLicensesInfo.PrimaryLicenseInstanceInfo.ReserveLicenseCheckInfo.HasLicense();
    }

    /// <summary>
    /// This and the next three checks all read the primary's active license check, so they say
    /// nothing about reserve or secondary licenses.
    /// </summary>
    public static bool IsActiveLicenseCommercial(this CheckLicensesInfo checkLicensesInfo)
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));
        return checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.IsCommercial();
    }

    public static bool IsActiveLicenseSubscription(this CheckLicensesInfo checkLicensesInfo)
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));
        return checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.IsSubscription();
    }

    public static bool IsActiveLicenseBeta(this CheckLicensesInfo checkLicensesInfo)
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));
        return checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.IsBeta();
    }

    public static bool IsActiveLicenseTrial(this CheckLicensesInfo checkLicensesInfo)
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));
        return checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.IsTrial();
    }

    public static bool IsUpdateAllowed(this CheckLicensesInfo checkLicensesInfo)
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));
        // Update is allowed only when the primary's active UpdaterLevel is one of the two levels
        // passed to In, Silent or Unlimited; every other level gives false.
        return checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.UpdaterLevel.In(UpdaterLevel.Silent, UpdaterLevel.Unlimited);
    }

    /// <summary>
    /// Asserts that there is only single license instance with specified slotId, otherwise throws an exception.
    /// </summary>
    /// <param name="checkLicensesInfo">Extension for this object. Contains license instances info.</param>
    /// <param name="slotId">Secondary license instance slot identifier.</param>
    public static void AssertSlotId(this CheckLicensesInfo checkLicensesInfo, string slotId)
    {
        // Counting all matches instead of using Any makes the condition false for a missing SlotId
        // and for a duplicated one alike; it holds only for exactly one match.
        var condition = checkLicensesInfo.SecondaryLicenseInstancesInfo.Count(info => info.SlotId == slotId) == 1;
        // The message contains the slotId and the last index of the secondary collection, so with
        // three secondaries the range reads [0, 2].
        Guard.Assert(condition, $$"""Instance index {{slotId}} is out of range of secondary licenses sequence [0, {{checkLicensesInfo.SecondaryLicenseInstancesInfo.Count - 1}}]""");
    }

    /// <summary>
    /// Gets product license instance info for primary or secondary license instance. Throws exception unless there is a single license with specified slot id.
    /// </summary>
    /// <param name="checkLicensesInfo">Extension for this object. Contains license instances info.</param>
    /// <param name="isPrimary">Is primary license instance.</param>
    /// <param name="slotId">Secondary license instance slot identifier.</param>
    public static CheckLicenseInstanceInfo GetCheckLicenseInstanceInfo(this CheckLicensesInfo checkLicensesInfo,
        bool isPrimary, string slotId)
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));

        if (isPrimary)
        {
            // The primary instance is returned without looking at slotId, so any slotId value is
            // accepted on this path.
            return checkLicensesInfo.PrimaryLicenseInstanceInfo;
        }

        // A missing or duplicated secondary slot ends in the assertion instead of a null result.
        checkLicensesInfo.AssertSlotId(slotId);
        return checkLicensesInfo.GetSecondaryLicenseInstanceInfo(slotId);
    }

    /// <summary>
    /// Gets product license instance info for secondary license instance. Throws exception unless there is a single license with specified slot id.
    /// </summary>
    /// <param name="checkLicensesInfo">Extension for this object. Contains license instances info.</param>
    /// <param name="slotId">Secondary license instance slot identifier.</param>
    public static CheckLicenseInstanceInfo GetSecondaryLicenseInstanceInfo(this CheckLicensesInfo checkLicensesInfo, string slotId)
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));
        checkLicensesInfo.AssertSlotId(slotId);
        // After the assertion exactly one element matches, so First always finds it.
        return checkLicensesInfo.SecondaryLicenseInstancesInfo.First(info => info.SlotId == slotId);
    }

    /// <summary>
    /// Removes product license instance info for secondary license instance. Throws exception unless there is a single license with specified slot id.
    /// </summary>
    /// <param name="checkLicensesInfo">Extension for this object. Contains license instances info.</param>
    /// <param name="slotId">Secondary license instance slot identifier.</param>
    public static void RemoveSecondaryInstanceInfo(this CheckLicensesInfo checkLicensesInfo, string slotId)
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));
        checkLicensesInfo.AssertSlotId(slotId);

        // The single element found by SlotId is passed to Remove, so only that secondary entry
        // leaves the collection and the primary is untouched.
        checkLicensesInfo.SecondaryLicenseInstancesInfo.Remove(
            checkLicensesInfo.SecondaryLicenseInstancesInfo.First(info => info.SlotId == slotId));
    }

    /// <summary>
    /// Tries get product license instance info for primary or secondary license instance.
    /// </summary>
    /// <param name="checkLicensesInfo">Extension for this object. Contains license instances info.</param>
    /// <param name="isPrimary">Is primary license instance.</param>
    /// <param name="slotId">Secondary license instance slot identifier.</param>
    /// <param name="checkLicenseInstanceInfo">Found product license instance info for specified parameters.</param>
    /// <returns>true - found product license instance info, otherwise - false.</returns>
    public static bool TryGetCheckLicenseInstanceInfo(this CheckLicensesInfo checkLicensesInfo,
        bool isPrimary,
        string slotId,
        out CheckLicenseInstanceInfo checkLicenseInstanceInfo)
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));

        if (isPrimary)
        {
            // Primary lookups always succeed, regardless of slotId.
            checkLicenseInstanceInfo = checkLicensesInfo.PrimaryLicenseInstanceInfo;
            return true;
        }

        // Only a missing slot yields false. With two or more matching secondaries the call falls
        // through to GetSecondaryLicenseInstanceInfo, and its assertion decides the outcome.
        if (checkLicensesInfo.SecondaryLicenseInstancesInfo.Count(info => info.SlotId == slotId) == 0)
        {
            checkLicenseInstanceInfo = null;
            return false;
        }

        checkLicenseInstanceInfo = checkLicensesInfo.GetSecondaryLicenseInstanceInfo(slotId);
        return true;
    }

    public static bool HasAnyLicense(this CheckLicensesInfo checkLicensesInfo)
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));

        // The primary's active and reserve checks come first, so secondaries are scanned only when
        // the primary holds neither.
        if (checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.HasLicense() ||
            checkLicensesInfo.PrimaryLicenseInstanceInfo.ReserveLicenseCheckInfo.HasLicense())
        {
            return true;
        }

        // Returns on the first secondary holding either an active or a reserve license; with no
        // secondaries the loop is skipped and the result is false.
        foreach (var checkLicenseInstanceInfo in checkLicensesInfo.SecondaryLicenseInstancesInfo)
        {
            if (checkLicenseInstanceInfo.ActiveLicenseCheckInfo.HasLicense() ||
                checkLicenseInstanceInfo.ReserveLicenseCheckInfo.HasLicense())
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// A call with no arguments binds to the parameterless HasActiveLicense, because C# prefers the
    /// candidate that needs no default values. This overload therefore runs only when isPrimary or
    /// slotId is passed, and the default slot is EDR_OPTIMUM. A missing secondary slot gives false
    /// instead of throwing.
    /// </summary>
    public static bool HasActiveLicense(this CheckLicensesInfo checkLicensesInfo, bool isPrimary = true, string slotId = "EDR_OPTIMUM")
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));
        return checkLicensesInfo.TryGetCheckLicenseInstanceInfo(isPrimary, slotId, out var checkLicenseInstanceInfo)
               && checkLicenseInstanceInfo.ActiveLicenseCheckInfo.HasLicense();
    }

    /// <summary>
    /// Same pattern as the HasActiveLicense overload, applied to the reserve check: an unknown slot
    /// gives false through TryGetCheckLicenseInstanceInfo.
    /// </summary>
    public static bool HasReserveLicense(this CheckLicensesInfo checkLicensesInfo, bool isPrimary = true, string slotId = "EDR_OPTIMUM")
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));
        return checkLicensesInfo.TryGetCheckLicenseInstanceInfo(isPrimary, slotId, out var checkLicenseInstanceInfo)
               && checkLicenseInstanceInfo.ReserveLicenseCheckInfo.HasLicense();
    }

    public static bool IsActiveLicenseSubscription(this CheckLicensesInfo checkLicensesInfo, bool isPrimary = true,
        string slotId = "EDR_OPTIMUM")
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));

        // Unlike the HasActiveLicense and HasReserveLicense overloads, this one uses
        // GetCheckLicenseInstanceInfo, so a missing or duplicated secondary slot ends in the
        // assertion rather than returning false.
        var checkLicenseInstanceInfo = checkLicensesInfo.GetCheckLicenseInstanceInfo(isPrimary, slotId);

        return checkLicenseInstanceInfo.ActiveLicenseCheckInfo.IsSubscription();
    }

    public static bool IsActiveLicenseTrial(this CheckLicensesInfo checkLicensesInfo, bool isPrimary = true,
        string slotId = "EDR_OPTIMUM")
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));

        // Same lookup as IsActiveLicenseSubscription: an absent slot is reported by the assertion,
        // not by a false result.
        var checkLicenseInstanceInfo = checkLicensesInfo.GetCheckLicenseInstanceInfo(isPrimary, slotId);

        return checkLicenseInstanceInfo.ActiveLicenseCheckInfo.IsTrial();
    }

    public static int GetActiveSecondaryLicensesCount(this CheckLicensesInfo checkLicensesInfo)
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));

        // Counts secondary instances and never the primary. For example, three secondaries of
        // which two have an active license give 2.
        return checkLicensesInfo.SecondaryLicenseInstancesInfo.Count(
            checkLicenseInstanceInfo => checkLicenseInstanceInfo.ActiveLicenseCheckInfo.HasLicense());
    }

    public static int GetReserveSecondaryLicensesCount(this CheckLicensesInfo checkLicensesInfo)
    {
        Guard.ArgumentIsNotNull(checkLicensesInfo, nameof(checkLicensesInfo));

        // Counted independently of the active total, so a secondary holding both an active and a
        // reserve license appears in both counts.
        return checkLicensesInfo.SecondaryLicenseInstancesInfo.Count(
            checkLicenseInstanceInfo => checkLicenseInstanceInfo.ReserveLicenseCheckInfo.HasLicense());
    }

    public static bool HasSupportedFunctionality(this CheckLicensesInfo checkLicensesInfo, SupportedFunctionality supportedFunctionality)
    {
        // The argument-less HasActiveLicense binds to the primary-only overload. A license
        // qualifies only if it has a license, is valid and lists the functionality. The primary's
        // active check is tried first, then the primary's reserve check, then the secondaries.
        if (checkLicensesInfo.HasActiveLicense() &&
            checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.IsValid() &&
            checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.HasSupportedFunctionality(supportedFunctionality))
        {
            return true;
        }

        if (checkLicensesInfo.HasReserveLicense() &&
            checkLicensesInfo.PrimaryLicenseInstanceInfo.ReserveLicenseCheckInfo.IsValid() &&
            checkLicensesInfo.PrimaryLicenseInstanceInfo.ReserveLicenseCheckInfo.HasSupportedFunctionality(supportedFunctionality))
        {
            return true;
        }

        // Because && binds tighter than ||, a secondary passes if its active check meets all three
        // conditions or its reserve check meets all three. Mixed cases fail, for example a valid
        // active license without the functionality together with a reserve license that has it but
        // is invalid.
        return checkLicensesInfo.SecondaryLicenseInstancesInfo.Any(li =>
            li.ActiveLicenseCheckInfo.HasLicense() &&
            li.ActiveLicenseCheckInfo.IsValid() &&
            li.ActiveLicenseCheckInfo.HasSupportedFunctionality(supportedFunctionality) ||
            li.ReserveLicenseCheckInfo.HasLicense() &&
            li.ReserveLicenseCheckInfo.IsValid() &&
            li.ReserveLicenseCheckInfo.HasSupportedFunctionality(supportedFunctionality));
    }
}
