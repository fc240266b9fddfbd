/*
 * Reads threats whose status changed after a given time and wraps each one in a ThreatInfo that
 * carries its rollback events. Threats with the SubfoldersEvent or InProgress status are skipped,
 * as in ThreatEventProvider, and the caller's cancellation token is passed through to the threat
 * query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Enums.Antimalware;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.Threats;

namespace NorveVia.UI.Platform.Reports.Model.Threats
{
    public class ThreatEventReader: IEventReader<ThreatInfo>
    {
        public ThreatEventReader(OptionalService<IThreatsInfoProvider> threatsInfoProvider, OptionalService<IRollbackInfoProvider> rollbackInfoProvider)
        {
            Guard.ArgumentIsNotNull(threatsInfoProvider);
            Guard.ArgumentIsNotNull(rollbackInfoProvider);

            _threatsInfoProvider = threatsInfoProvider;
            _rollbackInfoProvider = rollbackInfoProvider;
        }

        public IEnumerable<ThreatInfo> Read(DateTime from, CancellationToken cancellationToken)
        {
            // The comparison is strict, so a threat whose status changed exactly at `from` is left
            // out. Passing the change time of the last threat already read therefore does not
            // return that threat again.
            return ThreatsProvider.GetThreats(_threatsInfoProvider, ThreatFilter.All, threat => threat.StatusChangeTime > from && threat.Status != (uint)ThreatStatus.SubfoldersEvent && threat.Status != (uint)ThreatStatus.InProgress, cancellationToken)
                                      .Select(threat => new ThreatInfo(threat, _rollbackInfoProvider));

        }

        private readonly OptionalService<IThreatsInfoProvider> _threatsInfoProvider;

        private readonly OptionalService<IRollbackInfoProvider> _rollbackInfoProvider;
    }
}
