/*
 * Options for the reset wizard: whether to skip the welcome page, a settings-selection skip flag,
 * and the chosen settings, which start empty and can never be set to null.
 */
using System.Collections.Generic;
using System.Linq;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel
{
    public sealed class ResetSettingsWizardOptions
    {
        private IEnumerable<SettingsAggregatedName> _selectedSettings = Enumerable.Empty<SettingsAggregatedName>();

        public ResetSettingsWizardOptions()
        {
            // This is the only place the flag is set, so settings selection is always skipped for
            // instances of this type.
            SkipSettingsSelection = true;
        }

        public bool SkipWelcomePage { get; set; }

        public bool SkipSettingsSelection { get; private set; }

        public IEnumerable<SettingsAggregatedName> SelectedSettings
        {
            get => _selectedSettings;
            set
            {
                // A null value is rejected; pass an empty sequence to clear the selection.
                Guard.ArgumentIsNotNull(value, nameof(value));
                _selectedSettings = value;
            }
        }
    }
}
