/*
 * Records one threat whose operation returned a non-success code, together with that code.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Views.Quarantine.Model
{
    public sealed class RestoreThreatFailure
    {
        public RestoreThreatFailure(Threat threat, ResultCode resultCode)
        {
            Guard.ArgumentIsNotNull(threat, null, "threat");
            // Rejects sOk and sFalse, the codes QuarantineTaskStatistics treats as success, so
            // every instance holds an unsuccessful result; eOperationCanceled passes this guard.
            Guard.Argument(resultCode != ResultCode.sOk && resultCode != ResultCode.sFalse, "resultCode != ResultCode.sOk && resultCode != ResultCode.sFalse", "resultCode != ResultCode.sOk && resultCode != ResultCode.sFalse");

            Threat = threat;
            ResultCode = resultCode;
        }

        public Threat Threat { get; private set; }
        public ResultCode ResultCode { get; private set; }
    }
}
