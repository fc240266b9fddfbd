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
				{ProtectionComponentType.FirewallComponent, new FeatureInfo(ProfileName.Firewall, FeatureId.Firewall, EventsPaneType.Firewall)},
				{ProtectionComponentType.WebProtectionComponent, new FeatureInfo(ProfileName.SystemWatcher, FeatureId.NetworkProtection, EventsPaneType.NetworkProtection)},
			};
			// Only these two components have a mapping here.
			return features;
		}
	}
}
