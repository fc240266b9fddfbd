/*
 * Picks the localized status description for a detailed license status. The public method turns
 * three facts into a set of flags: whether the account is a sub-account, whether the license
 * expires today, and whether another license exists. The registry supplies per-status metainfo,
 * from which one attribute list is chosen. Within that list the first toolbar entry whose required
 * flags are all present wins. If none fits, the undefined-display entry is used, and failing that
 * the default attribute.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.BL.Account;
using NorveVia.Kis.BL.Account.Services;
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Licensing.Services
{
    public sealed class LicenseStatusLocInfoProvider
    {
        private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;
        private readonly IDetailedLicenseStatusMetainfoRegistry _statusMetainfoRegistry;

        public LicenseStatusLocInfoProvider(
            IActiveLicenseStateProvider activeLicenseStateProvider,
            IDetailedLicenseStatusMetainfoRegistry statusMetainfoRegistry)
        {
            activeLicenseStateProvider.ArgumentIsNotNull(nameof(activeLicenseStateProvider));
            statusMetainfoRegistry.ArgumentIsNotNull(nameof(statusMetainfoRegistry));
            _activeLicenseStateProvider = activeLicenseStateProvider;
            _statusMetainfoRegistry = statusMetainfoRegistry;
        }

        /// <summary>
        /// Starts from an empty flag set (zero) and ORs in one flag per true condition; for
        /// example, a sub-account whose license expires today gives SubAccount|ExpiresToday.
        /// </summary>
        public StatusLocInfo GetStatusLocInfo(DetailedLicenseStatus status, bool doesExpiresToday, bool hasAnotherLicense)
        {
            LocDifferences locDifferences = 0;

            if (IsSubAccount)
                locDifferences |= LocDifferences.SubAccount;

            if (doesExpiresToday)
                locDifferences |= LocDifferences.ExpiresToday;

            if (hasAnotherLicense)
                locDifferences |= LocDifferences.HasAnotherLicense;

            return GetStatusLocInfo(status, locDifferences);
        }

        private StatusLocInfo GetStatusLocInfo(DetailedLicenseStatus status, LocDifferences currentOptions)
        {
            var metainfo = _statusMetainfoRegistry.GetStatusMetainfo(status);
            // Only SubAccount and HasAnotherLicense affect which attribute list is used;
            // ExpiresToday matters only when entries are matched below.
            var suitableAttributes = GetAttributes(metainfo, currentOptions.HasFlag(LocDifferences.SubAccount), currentOptions.HasFlag(LocDifferences.HasAnotherLicense));

            return GetSuitableAttribute(suitableAttributes.Select(attr => attr.StatusLocInfo), currentOptions);
        }

        /// <summary>
        /// Toolbar entries are tried in list order, so an earlier entry with fewer required flags
        /// hides a later, more specific one. SingleOrDefault throws if the list holds more than one
        /// Undefined entry.
        /// </summary>
        private StatusLocInfo GetSuitableAttribute(IEnumerable<StatusLocInfo> locInfos, LocDifferences currentOptions)
        {
            foreach (var locInfo in locInfos.Where(li => li.DisplayType == DisplayType.Toolbar))
            {
                if (IsSubstitute(locInfo.LocDifferences, currentOptions))
                    return locInfo;
            }

            return locInfos.SingleOrDefault(li => li.DisplayType == DisplayType.Undefined)
                   ?? StatusLocOptionsAttribute.DefaultAttribute.StatusLocInfo;
        }

        /// <summary>
        /// An entry fits when every flag it lists is also current; extra current flags do not
        /// matter, so an entry with no flags fits any options. Example: an entry with
        /// SubAccount|ExpiresToday against current SubAccount fails on ExpiresToday.
        /// </summary>
        private bool IsSubstitute(LocDifferences locDifferences, LocDifferences currentOptions)
        {
            var locDifferencesToCheck = new[]
            {
                LocDifferences.SubAccount, LocDifferences.ExpiresToday, LocDifferences.HasAnotherLicense
            };

            foreach (var locDifference in locDifferencesToCheck)
            {
                if (locDifferences.HasFlag(locDifference) && !currentOptions.HasFlag(locDifference))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Takes the first non-empty list in a fixed order: the sub-account or master list
        /// depending on the account kind, then the reserved-license list when another license
        /// exists, then the general list, else a one-element default array. The reserved list is
        /// reached only when the account-kind list is empty.
        /// </summary>
        private static StatusLocOptionsAttribute[] GetAttributes(DetailedLicenseStatusMetainfo metaInfo, bool isSubAccount, bool hasAnotherLicense)
        {
            if (isSubAccount && metaInfo.SubStatusLocOptionsAttributes.Any())
                return metaInfo.SubStatusLocOptionsAttributes;

            if (!isSubAccount && metaInfo.MasterStatusLocOptionsAttributes.Any())
                return metaInfo.MasterStatusLocOptionsAttributes;

            if (hasAnotherLicense && metaInfo.HasReservedLicenseStatusLocOptionsAttributes.Any())
                return metaInfo.HasReservedLicenseStatusLocOptionsAttributes;

            if (metaInfo.StatusLocOptionsAttributes.Any())
                return metaInfo.StatusLocOptionsAttributes;

            return new[] { StatusLocOptionsAttribute.DefaultAttribute };
        }

        /// <summary>
        /// Read from the provider on each access, so a change of login kind is seen by the next
        /// call.
        /// </summary>
        private bool IsSubAccount => _activeLicenseStateProvider.UcpAccountProfileInfo == UcpAccountProfileInfo.SubAccountLogined; 
    }
}
