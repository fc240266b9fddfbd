using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Settings.SettingsApplier
{
    /// <summary>
    /// Provides logic to subsribe on 'Failed settings apply' global event
    /// </summary>
    public partial class SettingsApplyFailedEventTrigger
    {
        /// <summary>
        /// The class has no code of its own; the XAML only derives it from
        /// SettingsApplyEventTrigger.
        /// </summary>
        public SettingsApplyFailedEventTrigger()
        {
            this.InitializeComponent();
        }
    }
}
