using NorveVia.Platform.NativeInterop;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Settings.ViewModel;

using NorveVia.Platform.UI.Shell.Services;
using System;
using System.Collections.Generic;


namespace NorveVia.Kis.UI.Services.ProtectionComponents
{
	/// <summary>
	/// Defines which protection components this product maps to features and event panes.
	/// </summary>
	public sealed class KisComponentTypeConverter : ComponentTypeConverter
	{
		public KisComponentTypeConverter(Func<IProductFeaturesProvider> featuresProvider)
			: base(featuresProvider, GetFeatures())
		{
		}
	
		private static IDictionary<ProtectionComponentType, FeatureInfo> GetFeatures()
		{
			var features = new Dictionary<ProtectionComponentType, FeatureInfo>{
				{ProtectionComponentType.Firewall, new FeatureInfo(ProfileName.Firewall, FeatureId.Firewall, EventsPaneType.Firewall)},
				// The web protection profile is the web monitor's: the system watcher's profile is the default table's
				// SystemWatcher entry, and one profile under two components fails the base constructor.
				{ProtectionComponentType.WebAntiVirus, new FeatureInfo(ProfileName.WebMonitor, FeatureId.WebAntiVirus, EventsPaneType.WebMonitoring)},
			};
			// Only these two components have a mapping here.
			return features;
		}
	}
}
