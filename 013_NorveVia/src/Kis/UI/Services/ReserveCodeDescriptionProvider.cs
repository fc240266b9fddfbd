/*
 * Reports the reserve license's state as an aggregated severity. Each time the property is read,
 * it fetches the current state from the reserve license state provider and converts it through the
 * mapper.
 */
using NorveVia.Kis.UI.Services.License;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services.Activation;
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services
{
    public class ReserveCodeDescriptionProvider
    {
        private readonly IReserveLicenseStateProvider _reserveLicenseStateProvider;
        private readonly Mapper<AggregatedLicenseState, LicenseState> _aggregatedLicenseStateMap;
                
        public AggregatedLicenseState LicensingStatusSeverity
        {
            get
            {
                return _aggregatedLicenseStateMap.Convert(_reserveLicenseStateProvider.LicenseState);
            }
        }               
    }
}
