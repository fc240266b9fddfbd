/*
 * A plain data holder that groups arrays of product types, earlier versions and features with one
 * FeatureAvailabilityConditions value; it has no behaviour of its own.
 */
namespace NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel.VersionsAndFeatures
{
    using System;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Kis.UI.Agreements.Tfu.Window.Services;

    internal sealed class FeaturesForUpdate
    {
        public ProductType[] ProductTypes { get; set; }
        public Version[] VersionsFrom { get; set; }
        public FeatureAvailabilityConditions ExtraConditions { get; set; }
        public TfuFeature[] Features { get; set; }
    }
}
