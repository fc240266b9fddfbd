// Stand-in for the Zalsalio UI host (absent): the UI statistics sender the host hands to 052's settings
// view models, declared with the member 052 calls, and the field names they report under.
namespace NorveVia.Zalsalio.UI.Statistics.UI.Interfaces
{
    /// <summary>
    /// Reports that a UI setting changed from one value to another.
    /// </summary>
    public interface IUiStatisticsSender
    {
        void Send<T>(string fieldName, T oldValue, T newValue);
    }
}

namespace NorveVia.Zalsalio.UI.Common.Controls.SettingsBlockControls.General.ViewModel
{
    /// <summary>
    /// Names of the settings fields the settings blocks report.
    /// </summary>
    public static class StatisticFieldNames
    {
        public const string ShowIpm = nameof(ShowIpm);

        public const string IsPasswordCompromisedCheckEnabled = nameof(IsPasswordCompromisedCheckEnabled);
    }
}
