/*
 * Describes one exclusion component: which component it is, whether the product offers it
 * (IsAvailable) and whether the current exclusion applies to it (IsEnabled).
 * CreateAllKnownComponents builds a fresh list of the seven known components. Each one's
 * IsAvailable comes from a single IProductFeaturesProvider feature check, while IsEnabled stays
 * false. ExclusionListItem keeps such models in its Components collection and reads IsEnabled when
 * validating.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Services.Threats;
using NorveVia.Kis.UI.Services;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Threats;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    public class ExclusionComponentModel
    {
        /// <summary>
        /// Only the component is set here; IsAvailable and IsEnabled start as false.
        /// </summary>
        public ExclusionComponentModel(ThreatExclusionComponent id)
        {
            ThreatExclusionComponent = id;
        }

        /// <summary>
        /// CreateAllKnownComponents does not assign this; it takes the provider as a parameter
        /// instead, so this stays null unless a caller sets it.
        /// </summary>
        public IProductFeaturesProvider ProductFeaturesProvider { get; set; }

        /// <summary>
        /// The feature bound to exclusion component.
        /// </summary>
        public ThreatExclusionComponent ThreatExclusionComponent { get; set; }

        public bool IsAvailable { get; set; }
        /// <summary>
        /// A plain auto-property with no change notification. After changing it,
        /// ExclusionListItem.NeedAllComponents refreshes the default collection view so bound views
        /// pick up the new values.
        /// </summary>
        public bool IsEnabled { get; set; }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("ReSharper", "RedundantNameQualifier")]
        public static IEnumerable<ExclusionComponentModel> CreateAllKnownComponents(IProductFeaturesProvider provider, ProductType productType)
        {
            // The application control and firewall entry checks SetExcsFromFirewall for the Gui
            // product type and HIPS (application control) for any other type.
            bool ipmGui = (productType == ProductType.Gui);
            // Each call returns a new list, so one item's IsEnabled choices never touch another
            // item's models. For example, with ProductType.Gui the fifth entry is available only
            // if SetExcsFromFirewall is; for any other product type it follows HIPS instead.
            return new List<ExclusionComponentModel>()
            {
                new ExclusionComponentModel(ThreatExclusionComponent.Scan)
                {
                    IsAvailable = provider.IsFeatureAvailable(FeatureId.SetExcsFromScan)
                },
                new ExclusionComponentModel(ThreatExclusionComponent.FileAntiVirus)
                {
                    IsAvailable = provider.IsFeatureAvailable(FeatureId.SetExcsFromFav)
                },
                new ExclusionComponentModel(ThreatExclusionComponent.MailAntiVirus)
                {
                    IsAvailable = provider.IsFeatureAvailable(FeatureId.SetExcsFromMail)
                },
                new ExclusionComponentModel(ThreatExclusionComponent.WebAntiVirus)
                {
                    IsAvailable = provider.IsFeatureAvailable(FeatureId.SetExcsFromWeb)
                },
                new ExclusionComponentModel(ThreatExclusionComponent.ApplicationControlAndFirewall)
                {
                     IsAvailable = ipmGui
                        ? provider.IsFeatureAvailable(FeatureId.SetExcsFromFirewall)
                        : provider.IsFeatureAvailable(FeatureId.HIPS)
                },
                new ExclusionComponentModel(ThreatExclusionComponent.Amsi)
                {
                    IsAvailable = provider.IsFeatureAvailable(FeatureId.SetExcsFromAmsi)
                },
                new ExclusionComponentModel(ThreatExclusionComponent.BehaviourDetection)
                {
                    IsAvailable = provider.IsFeatureAvailable(FeatureId.LocalRisk)
                }
            };
        }
    }
}
