/*
 * Holds the threat action choices offered per mode (one sequence for interactive mode, one for
 * automatic mode and one shared by both) and returns the current mode's sequence followed by the
 * shared one.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.Common
{
    public sealed class ThreatDetectionActionTypesProvider
    {
        private readonly IEnumerable<ThreatDetectionActionType> _interactiveThreatDetectionActionTypes;
        private readonly IEnumerable<ThreatDetectionActionType> _automaticThreatDetectionActionTypes;
        private readonly IEnumerable<ThreatDetectionActionType> _commonThreatDetectionActionTypes;

        /// <summary>
        /// Convenience form with one mode-specific entry each, which ends up ahead of the common
        /// entries.
        /// </summary>
        public ThreatDetectionActionTypesProvider(
            ThreatDetectionActionType interactiveThreatDetectionActionType,
            ThreatDetectionActionType automaticThreatDetectionActionType,
            IEnumerable<ThreatDetectionActionType> commonThreatDetectionActionTypes)
            :
            this(
                new[] { interactiveThreatDetectionActionType },
                new[] { automaticThreatDetectionActionType },
                commonThreatDetectionActionTypes)
        { }

        /// <summary>
        /// Convenience form with no common entries.
        /// </summary>
        public ThreatDetectionActionTypesProvider(
            IEnumerable<ThreatDetectionActionType> interactiveThreatDetectionActionTypes,
            IEnumerable<ThreatDetectionActionType> automaticThreatDetectionActionTypes)
            :
            this(
                interactiveThreatDetectionActionTypes,
                automaticThreatDetectionActionTypes,
                Enumerable.Empty<ThreatDetectionActionType>())
        { }

        /// <summary>
        /// The sequences are stored as passed and enumerated on each use, so later changes to a
        /// mutable source show up in results.
        /// </summary>
        public ThreatDetectionActionTypesProvider(
            IEnumerable<ThreatDetectionActionType> interactiveThreatDetectionActionTypes,
            IEnumerable<ThreatDetectionActionType> automaticThreatDetectionActionTypes,
            IEnumerable<ThreatDetectionActionType> commonThreatDetectionActionTypes)
        {
            Guard.ArgumentIsNotNull(interactiveThreatDetectionActionTypes, nameof(interactiveThreatDetectionActionTypes));
            Guard.ArgumentIsNotNull(automaticThreatDetectionActionTypes, nameof(automaticThreatDetectionActionTypes));
            Guard.ArgumentIsNotNull(commonThreatDetectionActionTypes, nameof(commonThreatDetectionActionTypes));

            _interactiveThreatDetectionActionTypes = interactiveThreatDetectionActionTypes;
            _automaticThreatDetectionActionTypes = automaticThreatDetectionActionTypes;
            _commonThreatDetectionActionTypes = commonThreatDetectionActionTypes;
        }

        /// <summary>
        /// Mode-specific entries come first, so callers taking the first element get the
        /// interactive or automatic one; the result is lazy and re-evaluated on each enumeration.
        /// </summary>
        public IEnumerable<ThreatDetectionActionType> GetThreatDetectionActionTypes(bool isInteractiveMode)
        {
            return (isInteractiveMode
                    ? _interactiveThreatDetectionActionTypes
                    : _automaticThreatDetectionActionTypes)
                .Concat(_commonThreatDetectionActionTypes);
        }
    }
}
