/*
 * Combinable bit flags for feature availability conditions; None is zero.
 */
using System;

namespace NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel.VersionsAndFeatures;

[Flags]
internal enum FeatureAvailabilityConditions
{
  None = 0,

  PremiumServicesAvailable = 1,
  PremiumServicesNotAvailable = 1 << 1,
  AntiTheftFeature = 1 << 2,
}
