/*
 * Maps one "block port scans and DoS" switch onto the attack filter list of network threat
 * protection settings. An unblocked state is a list of exactly four Alert filters, one for each of
 * the four port-scan and DoS attack ids; an empty list means blocked. The getter treats any list
 * that is not exactly that shape as blocked.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection;
using NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Services.Settings
{
    public static class NativeAttackBlockerSettingsExtensions
    {
        /// <summary>
        /// Both the filter count and the count of distinct attack ids must equal this value for the
        /// state to read as not blocked.
        /// </summary>
        private const int PortscanAndDosFilterCount = 4;

        public static bool GetBlockPortscanAndDos(this Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection.Settings settings)
        {
            var filters = settings.AttackFilters.Value;

            // An empty list, as left by SetBlockPortscanAndDos(true), has count 0 and reads as
            // blocked.
            if (filters.Count != PortscanAndDosFilterCount)
            {
                return true;
            }

            var foundActions = new HashSet<DetectActionId>();

            foreach (var filter in filters)
            {
                // One filter with any action other than Alert makes the whole setting read as
                // blocked.
                if (filter.Action != Action.Alert)
                {
                    return true;
                }

                foundActions.Add((DetectActionId)filter.AttackId);
            }

            // Duplicates are caught here: four filters that include two PortscanMinor entries give
            // three distinct ids, which reads as blocked.
            if (foundActions.Count != PortscanAndDosFilterCount)
            {
                return true;
            }

            // With four distinct ids, this checks that they are exactly the expected four.
            return !(foundActions.Contains(DetectActionId.PortscanMinor) && foundActions.Contains(DetectActionId.PortscanStrong) && foundActions.Contains(DetectActionId.PortscanPermanent) && foundActions.Contains(DetectActionId.DenialOfService));
        }

        public static void SetBlockPortscanAndDos(this Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection.Settings settings, bool isBlocked)
        {
            var filters = settings.AttackFilters.Value;
            // The list is edited in place and cleared first, so repeated calls never pile up
            // entries.
            filters.Clear();

            if (isBlocked)
            {
                // Blocked is stored as an empty filter list, with no Alert exceptions.
                return;
            }

            filters.Add(new AttackFilter { Action = Action.Alert, AttackId = (uint)DetectActionId.PortscanMinor });
            filters.Add(new AttackFilter { Action = Action.Alert, AttackId = (uint)DetectActionId.PortscanStrong });
            filters.Add(new AttackFilter { Action = Action.Alert, AttackId = (uint)DetectActionId.PortscanPermanent });
            filters.Add(new AttackFilter { Action = Action.Alert, AttackId = (uint)DetectActionId.DenialOfService });
        }
    }
}
