using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;

namespace NorveVia.Kis.UI.Settings.Converters
{
    /// <summary>
    /// The components an exclusion applies to, as one line (ExclusionListItem.ThreatExclComponentsString):
    /// the enabled ones, separated as the scan scope converter separates its items. No localized component
    /// names are here, so each is named by its member name.
    /// </summary>
    public static class ExclusionComponentsToStringConverter
    {
        public static string Convert(IEnumerable<ExclusionComponentModel> components)
        {
            if (components == null)
            {
                return string.Empty;
            }

            return string.Join("; ", components.Where(c => c.IsEnabled).Select(c => c.ThreatExclusionComponent.ToString()));
        }
    }
}
