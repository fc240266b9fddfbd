/*
 * Reads the attributes on each DetailedLicenseStatus enum member into a metadata object, and keeps
 * that metadata under two lookups: one by status, and one by each LicenseState that a status's
 * regular or scheduled state attributes name as a source. The constructor fills the per-status map
 * first, because the per-state map is built from its values. It then runs checks that fail through
 * Guard when a state has no status, when scheduled day ranges overlap, or when a status lacks a
 * sharing-info attribute. Each status is also checked as it is extracted, so a bad attribute
 * combination fails before either map is complete. After construction both maps are only read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Enums;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Account.Services {
    public sealed class DetailedLicenseStatusMetainfoRegistry : IDetailedLicenseStatusMetainfoRegistry {
        /// <summary>
        /// Holds one entry for every DetailedLicenseStatus member, filled by ExtractMetainfo.
        /// </summary>
        private readonly Dictionary<DetailedLicenseStatus, DetailedLicenseStatusMetainfo> _statusToMetainfoMap;
        /// <summary>
        /// Every LicenseState member gets an entry, but the array can be empty when no status names
        /// that state.
        /// </summary>
        private readonly Dictionary<LicenseState, DetailedLicenseStatusMetainfo[]> _stateToMetainfoMap = new();

        public DetailedLicenseStatusMetainfoRegistry() {
            _statusToMetainfoMap = EnumOperations.GetMembers<DetailedLicenseStatus>().ToDictionary(status => status, ExtractMetainfo);

            foreach (var enumValue in EnumOperations.GetMembers<LicenseState>()) {
                // A status is listed under a state when any of its scheduled or regular state
                // attributes has the state in Sources, so one status can appear under several
                // states.
                _stateToMetainfoMap[enumValue] = _statusToMetainfoMap.Values
                    .Where(x => x.ScheduledStates.Any(y => y.Sources.Contains(enumValue)) ||
                                x.RegularStates.Any(y => y.Sources.Contains(enumValue)))
                    .ToArray();
            }

            // These checks read both maps, so they must run after both are filled.
            CheckEachEnumValueIsMapped();
            CheckEachLicenseStateIsMappedCorrectly();
            CheckEachEnumValueHasLicenseSharingInfoAttribute();
        }

        public DetailedLicenseStatusMetainfo GetStatusMetainfo(DetailedLicenseStatus status) {
            Guard.Assert(_statusToMetainfoMap.TryGetValue(status, out var meta), $"Can't get meta for {status}: unknown status");

            return meta;
        }

        /// <summary>
        /// An unknown state gives an empty array rather than a failure, and a known state gives the
        /// stored array itself, which every caller shares.
        /// </summary>
        public DetailedLicenseStatusMetainfo[] GetStatusesMetainfo(LicenseState state) =>
            _stateToMetainfoMap.TryGetValue(state, out var meta) ? meta : [];

        private DetailedLicenseStatusMetainfo ExtractMetainfo(DetailedLicenseStatus status) {
            // The displayed status is required, and ExtractRequiredSingleAttribute rejects a
            // status with none or with more than one.
            var metaInfo = new DetailedLicenseStatusMetainfo { Status = status, DisplayedStatus = ExtractRequiredSingleAttribute<DisplayedLicenseStatusAttribute>(status)};
            // GetCustomAttributes also returns subclasses of the requested type, so exact-type
            // filtering keeps any derived attribute types out of the regular lists.
            metaInfo.RegularStates = ExtractAttributes<DetailedLicenseStatusAttribute>(status, onlyExactlyAttrType: true);
            metaInfo.ScheduledStates = ExtractAttributes<ScheduledDetailedLicenseStatusAttribute>(status);
            metaInfo.RegularActions = ExtractAttributes<DetailedLicenseActionAttribute>(status, onlyExactlyAttrType: true);
            metaInfo.ScheduledActions = ExtractAttributes<ScheduledDetailedLicenseActionAttribute>(status);
            // Each single-valued option takes the first match and stays null when the attribute is
            // absent.
            metaInfo.ShowAutorenewalStatus = ExtractAttributes<ShowAutorenewalStatusAttribute>(status).FirstOrDefault();
            metaInfo.ShowExpirationDate = ExtractAttributes<ShowExpirationDateAttribute>(status).FirstOrDefault();
            metaInfo.ShowRemainingDays = ExtractAttributes<ShowRemainingDaysAttribute>(status).FirstOrDefault();
            // The positional true is onlyExactlyAttrType, so only attributes of exactly
            // StatusLocOptionsAttribute are stored here.
            metaInfo.StatusLocOptionsAttributes = ExtractAttributes<StatusLocOptionsAttribute>(status, true);
            metaInfo.MasterStatusLocOptionsAttributes = ExtractAttributes<MasterStatusLocOptionsAttribute>(status);
            metaInfo.SubStatusLocOptionsAttributes = ExtractAttributes<SubStatusLocOptionsAttribute>(status);
            metaInfo.HasReservedLicenseStatusLocOptionsAttributes = ExtractAttributes<HasReservedLicenseLocOptionsAttribute>(status);
            metaInfo.LicenseSharingInfo = ExtractAttributes<LicenseSharingInfoAttribute>(status).FirstOrDefault();
            metaInfo.ShouldShowDeviceUsage = ExtractAttributes<ShouldShowDeviceUsageAttribute>(status).FirstOrDefault();
            metaInfo.ShouldShowHelp = ExtractAttributes<ShouldShowHelpAttribute>(status).FirstOrDefault();
            metaInfo.StatusWithCommunications = ExtractAttributes<StatusWithCommunicationsAttribute>(status).FirstOrDefault();

            CheckMetaInfoIsValid(metaInfo);

            return metaInfo;
        }

        private void CheckMetaInfoIsValid(DetailedLicenseStatusMetainfo metaInfo) {
            // The exact-type filter runs again here, and a null list counts as empty.
            var regularStates = metaInfo.RegularStates?.Where(rs => rs.GetType() == typeof(DetailedLicenseStatusAttribute)).ToList() ?? [];
            var scheduledStates = metaInfo.ScheduledStates?.ToList() ?? [];

            // Plain status loc options may not be combined with master or sub loc options on the
            // same status.
            Guard.Assert(!(metaInfo.StatusLocOptionsAttributes.Length != 0 && (metaInfo.MasterStatusLocOptionsAttributes.Length != 0 || metaInfo.SubStatusLocOptionsAttributes.Length != 0)),
                $"Unsupported StatusLocOptions combination for status {metaInfo.Status}");
            Guard.Assert(regularStates.Count <= 1, $"{regularStates.Count} (more than 1) regular states for {metaInfo.Status}");
            // A status is either regular, with at most one state, or scheduled, never both.
            Guard.Assert(!(regularStates.Count != 0 && scheduledStates.Count != 0), $"Unsupported regular and scheduled states combination for status {metaInfo.Status}");

            if (scheduledStates.Count != 0) {
                // A schedule can fire on the expiry day when either bound is 0 or the explicit day
                // list contains 0. For example, From 0 To 3 qualifies, but From 1 To 3 does not.
                var canReceiveOnTodayExpiration = scheduledStates.Any(ss => ss.RemainingDaysFrom == 0 || ss.RemainingDaysTo == 0 || (ss.RemainingDays?.Any(rd => rd == 0) ?? false));
                var hasTodayExpirationLocDifference = new[] { metaInfo.StatusLocOptionsAttributes, metaInfo.MasterStatusLocOptionsAttributes, metaInfo.SubStatusLocOptionsAttributes }
                    .Where(attr => attr != null)
                    .SelectMany(attr => attr)
                    .Any(slo => slo.StatusLocInfo.LocDifferences.HasFlags(LocDifferences.ToDayEvent));

                // A ToDayEvent loc difference is rejected unless at least one schedule can reach
                // day 0.
                Guard.Assert(!(!canReceiveOnTodayExpiration && hasTodayExpirationLocDifference), $"Status {metaInfo.Status} has LocDifference on today expiration, but notification can't be received on today expiration");
            }
        }

        private static T[] ExtractAttributes<T>(DetailedLicenseStatus status, bool onlyExactlyAttrType = false) where T : Attribute {
            // Reflection finds the enum field by its name; the Guard below covers a value that has
            // no named member.
            var memberInfo = typeof(DetailedLicenseStatus).GetMember(status.ToString()).FirstOrDefault();
            Guard.IsNotNull(memberInfo,
                $"Enum {nameof(DetailedLicenseStatus)} has no value '{status}'");

            var attributes = (T[])memberInfo.GetCustomAttributes(typeof(T), inherit: true);

            // Without this filter, attributes derived from T are returned together with T itself.
            if (onlyExactlyAttrType)
                attributes = attributes.Where(attr => attr.GetType() == typeof(T)).ToArray();

            return attributes;
        }

        private T ExtractRequiredSingleAttribute<T>(DetailedLicenseStatus status, bool onlyExactlyAttrType = false) where T : Attribute {
            var attributes = ExtractAttributes<T>(status, onlyExactlyAttrType);
            Guard.Assert(attributes.Length != 0, $"No required attribute {typeof(T).Name} for status {status}");
            Guard.Assert(attributes.Length == 1, $"More that once attribute {typeof(T).Name} for status {status}");

            return attributes.GuardedSingle<T>();
        }

        /// <summary>
        /// LicenseState.None is exempt; every other state must have at least one status, and all
        /// offenders are reported in one failure.
        /// </summary>
        private void CheckEachEnumValueIsMapped() {
            var allEnumValues = EnumOperations.GetMembers<LicenseState>().ToList();
            var notMappedLicenseStatesStr = string.Join(Environment.NewLine, allEnumValues.Where(x => x != LicenseState.None && (!_stateToMetainfoMap.ContainsKey(x) || _stateToMetainfoMap[x].Length == 0)));

            if (!string.IsNullOrEmpty(notMappedLicenseStatesStr))
                Guard.Fail($"Not mapped license states:{Environment.NewLine}{notMappedLicenseStatesStr}");
        }

        private void CheckEachLicenseStateIsMappedCorrectly(){
            var allEnumValues = EnumOperations.GetMembers<LicenseState>();

            foreach (var licenseState in allEnumValues) {
                Guard.Assert(_stateToMetainfoMap.ContainsKey(licenseState), $"License state {licenseState} isn't mapped to detailed license state");

                var statusesWithSameState = _stateToMetainfoMap[licenseState];
                // Gathers the schedules of every status listed under this state, skipping nulls.
                var schedules = statusesWithSameState.SelectMany(x => x.ScheduledStates).Where(x => x is not null).ToList();

                if (schedules.Count == 0) continue; // regular statuses (not scheduled statuses) can be equal they checked in CheckMetaInfoIsValid

                foreach (var schedule in schedules) {
                    // A schedule is either a range, which needs From <= To, or an explicit day
                    // list, which must not be empty.
                    if (schedule.RemainingDaysFrom.HasValue) {
                        Guard.Assert(schedule.RemainingDaysFrom <= schedule.RemainingDaysTo, $"{nameof(schedule.RemainingDaysFrom)} more then {nameof(schedule.RemainingDaysTo)} for schedule from {licenseState}");
                    } else {
                        Guard.Assert(Guard.EnsureIsNotNull(schedule.RemainingDays).Length != 0, "No schedule exists");
                    }
                }

                // Schedules are grouped by their Restrictions flags, and each group is checked for
                // overlap on its own.
                var groupedSchedules = schedules.GroupBy(x => x.Restrictions).ToDictionary(x => x.Key, x => x.ToList());

                foreach (var (resyrictions, restrictedSchedules) in groupedSchedules) {
                    foreach (var (anotherRestrictions, anotherRestrictedSchedules) in groupedSchedules) {
                        if (resyrictions == anotherRestrictions) continue;
                        // When all of one group's flags are also set in another group, the first
                        // group's schedules are copied into the other. For example, schedules
                        // restricted by A are added to the A|B group, so an A|B schedule cannot
                        // overlap one that applies under A alone. A group with no flags is copied
                        // into every other group.
                        if ((resyrictions & anotherRestrictions) == resyrictions) {
                            // schedules have common restrictions
                            anotherRestrictedSchedules.AddRange(restrictedSchedules);
                        }
                    }
                }

                // Each schedule becomes ranges, with one single-day range per listed day. The
                // ranges are sorted by start and flattened to from1, to1, from2, to2, and so on.
                // The Aggregate carries the last value and switches to int.MaxValue once a value
                // drops below it, which marks an overlap. For example, [1,3] and [5,7] give
                // 1,3,5,7 and pass, while [1,5] and [3,7] give 1,5,3 and fail. Ranges that only
                // touch, such as [1,3] and [3,5], pass because the test is >=.
                var hasIntersectsSchedules = groupedSchedules.Select(x => x.Value.SelectMany<ScheduledDetailedLicenseStatusAttribute, ScheduleRange>(schd => schd switch
                {
                    { RemainingDaysFrom: { } daysFrom, RemainingDaysTo: { } daysTo } => [new(daysFrom, daysTo)],
                    _ => Guard.EnsureIsNotNull(schd.RemainingDays).Select(day => new ScheduleRange(day, day)).ToArray(),
                }).OrderBy(p => p.DaysFrom).SelectMany(p => new[] { p.DaysFrom, p.DaysTo })
                    .Aggregate((p, q) => q >= p ? q : int.MaxValue) == int.MaxValue).Any(x => x);

                Guard.Assert(!hasIntersectsSchedules, $"State {licenseState} has intersects schedules");
            }
        }

        /// <summary>
        /// Gives each schedule one common start-and-end form for the overlap check.
        /// </summary>
        private sealed record ScheduleRange(int DaysFrom, int DaysTo);

        /// <summary>
        /// Reads the attributes again rather than the stored metadata, and lists every status that
        /// has no LicenseSharingInfoAttribute.
        /// </summary>
        internal static void CheckEachEnumValueHasLicenseSharingInfoAttribute() {
            var allEnumValues = EnumOperations.GetMembers<DetailedLicenseStatus>().ToList();

            var notMappedEnumValuesStr = string.Join(Environment.NewLine,
                allEnumValues.Where(status => ExtractAttributes<LicenseSharingInfoAttribute>(status).FirstOrDefault() == null));

            if (!string.IsNullOrEmpty(notMappedEnumValuesStr))
                Guard.Fail($"Found states without SharingInfo attribute:{Environment.NewLine}{notMappedEnumValuesStr}");
        }
    }
}
