/*
 * Sorts per-threat result codes into successes, cancellations and failures, logging each one and
 * keeping only the failures as RestoreThreatFailure records.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Views.Quarantine.Model
{
    public sealed class QuarantineTaskStatistics
    {
        private readonly List<RestoreThreatFailure> _restoreThreatFailureList = new List<RestoreThreatFailure>();

        /// <summary>
        /// Returns the backing list itself, not a copy.
        /// </summary>
        public ICollection<RestoreThreatFailure> RestoreThreatFailureCollection
        {
            get { return _restoreThreatFailureList; }
        }

        /// <summary>
        /// sOk and sFalse both count as success, and eOperationCanceled is logged only as
        /// information. Any other code is traced as an error and added to the list, so
        /// cancellations never show up among the failures.
        /// </summary>
        public void Count(Threat threat, ResultCode resultCode)
        {
            Guard.ArgumentIsNotNull(threat, null, "threat");

            switch (resultCode)
            {
                case ResultCode.sOk:
                case ResultCode.sFalse:
                    QuarantineTracer.TraceInformation(threat.ThreatID, threat.ObjectName, "succeeded");
                    break;
                case ResultCode.eOperationCanceled:
                    QuarantineTracer.TraceInformation(threat.ThreatID, threat.ObjectName, "cancelled");
                    break;
                default:
                    QuarantineTracer.TraceError(threat.ThreatID, threat.ObjectName, "failed, {0}", resultCode);
                    _restoreThreatFailureList.Add(new RestoreThreatFailure(threat, resultCode));
                    break;
            }
        }
    }
}
