/*
 * Extensions for adaptive anomalies control settings: a field-by-field hash code for a heuristic
 * exclusion, a copy of an exclusion, and conversion of a heuristic's recommended mode into a
 * heuristic setting. The hash folds each string field in a fixed order and then each user SID
 * element, so exclusions with equal fields get equal codes.
 */
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using NorveVia.Platform.NativeInterop.Eka.Sw;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.AdaptiveAnomaliesControl.Extensions
{
    static class AdaptiveAnomaliesSettingsExtensions
    {
        public static int CalculateHashCode(this HeuristicExclusion exclusion)
        {
            Guard.ArgumentIsNotNull(exclusion, null, nameof(exclusion));

            // The hash is a multiply-and-add fold. Arithmetic wraps silently in the default
            // unchecked context, and the default string comparer hashes null to 0.
            int hashCode = 699141223;

            hashCode = hashCode * -1521134295 +
                EqualityComparer<string>.Default.GetHashCode(exclusion.ExclDescription);

            hashCode = hashCode * -1521134295 +
                EqualityComparer<string>.Default.GetHashCode(exclusion.SourceProcessPath);

            hashCode = hashCode * -1521134295 +
                EqualityComparer<string>.Default.GetHashCode(exclusion.SourceProcessHashSha256);

            hashCode = hashCode * -1521134295 +
                EqualityComparer<string>.Default.GetHashCode(exclusion.SourceObjectPath);

            hashCode = hashCode * -1521134295 +
                EqualityComparer<string>.Default.GetHashCode(exclusion.SourceObjectHashSha256);

            hashCode = hashCode * -1521134295 +
                EqualityComparer<string>.Default.GetHashCode(exclusion.TargetProcessPath);

            hashCode = hashCode * -1521134295 +
                EqualityComparer<string>.Default.GetHashCode(exclusion.TargetProcessHashSha256);

            hashCode = hashCode * -1521134295 +
                EqualityComparer<string>.Default.GetHashCode(exclusion.TargetObjectPath);

            hashCode = hashCode * -1521134295 +
                EqualityComparer<string>.Default.GetHashCode(exclusion.TargetObjectHashSha256);

            hashCode = hashCode * -1521134295 +
                EqualityComparer<string>.Default.GetHashCode(exclusion.UserName);

            // A null SID list adds nothing, so it hashes the same as an empty list. The order of
            // the elements changes the result.
            if (exclusion.UserSid != null)
            {
                for (int i = 0; i < exclusion.UserSid.Count; ++i)
                    hashCode = hashCode * -1521134295 + exclusion.UserSid[i].GetHashCode();
            }

            return hashCode;
        }

        public static HeuristicExclusion Clone(this HeuristicExclusion exclusion)
        {
            Guard.ArgumentIsNotNull(exclusion, null, nameof(exclusion));

            // The argument is upcast to EkaStruct for the helper and the result is cast back. That
            // cast throws if the helper returns a different type.
            return (HeuristicExclusion)EkaStructHelper.DeepCopy((EkaStruct)exclusion);
        }

        public static Heuristic TransformToHeuristic(this HeuristicInfo heuristicInfo)
        {
            Guard.ArgumentIsNotNull(heuristicInfo, null, nameof(heuristicInfo));

            // The action defaults to Ignore, and only EnabledAction switches it to Deny.
            Heuristic heuristic = new Heuristic {
                Id = heuristicInfo.Id,
                Action = HeuristicActionType.Ignore
            };

            // Monitor and action modes both enable the heuristic. A mode that is not listed leaves
            // Mode at its default value.
            switch (heuristicInfo.RecommendedMode)
            {
                case HeuristicSettingsWorkingMode.Disabled:
                    heuristic.Mode = HeuristicModeType.Disable;
                    break;
                case HeuristicSettingsWorkingMode.EnabledMonitor:
                    heuristic.Mode = HeuristicModeType.Enable;
                    break;
                case HeuristicSettingsWorkingMode.EnabledAction:
                    heuristic.Mode = HeuristicModeType.Enable;
                    heuristic.Action = HeuristicActionType.Deny;
                    break;
            }

            return heuristic;
        }
    }
}
