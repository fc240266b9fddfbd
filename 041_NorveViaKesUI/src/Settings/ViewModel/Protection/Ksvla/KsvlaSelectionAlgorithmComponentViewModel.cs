/*
 * Exposes the KSVLA selection method and selection path as two properties over the KSVLA settings.
 * Each getter reads the current setting value, and each setter writes through
 * SettingsMonitor.Apply. The constructor ties each property to the lock check of its own setting.
 */
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla
{
    public sealed class KsvlaSelectionAlgorithmComponentViewModel : CompatibilityLayerSettingsViewModel<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.Settings>
    {
        public KsvlaSelectionAlgorithmComponentViewModel(IKesSettingsManager settingsManager)
            : base(Guard.EnsureArgumentIsNotNull(settingsManager).KSVLASettings, "KSVLA")
        {
            // Property names are passed with nameof, so the lock binding follows a rename of the
            // property.
            BindLockedCheck(nameof(SelectionMethod), c => c.SvmSelectionMethod);
            BindLockedCheck(nameof(SelectionPath), c => c.SvmSelectionPath);
        }

        public SelectionMethod SelectionMethod
        {
            get => Settings.SvmSelectionMethod.Value;
            set => SettingsMonitor.Apply(settings =>
            {
                settings.SvmSelectionMethod.Value = value;

                return settings;
            });
        }

        public SelectionPath SelectionPath
        {
            get => Settings.SvmSelectionPath.Value;
            set => SettingsMonitor.Apply(settings =>
            {
                settings.SvmSelectionPath.Value = value;

                return settings;
            });
        }
    }
}
