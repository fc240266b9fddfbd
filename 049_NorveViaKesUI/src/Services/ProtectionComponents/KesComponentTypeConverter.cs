using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kes.UI.Services.ProtectionComponents
{
    /// <summary>
    /// Defines which protection components this product maps to features and event panes beyond the
    /// shared table: the web protection, as the other products' converters map it.
    /// </summary>
    public sealed class KesComponentTypeConverter : ComponentTypeConverter
    {
        public KesComponentTypeConverter(Func<IProductFeaturesProvider> featuresProvider)
            : base(featuresProvider, GetFeatures())
        {
        }

        private static IDictionary<ProtectionComponentType, FeatureInfo> GetFeatures()
        {
            return new Dictionary<ProtectionComponentType, FeatureInfo>
            {
                { ProtectionComponentType.WebAntiVirus, new FeatureInfo(ProfileName.WebMonitor, FeatureId.WebAntiVirus, EventsPaneType.WebMonitoring) },
            };
        }
    }
}
