/*
 * Answers for a settings tile view model by passing its SettingsType to the injected
 * SettingsTileAiUsageProvider, so the list of AI-using tiles is kept in one place.
 */
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.AiUsage;

namespace NorveVia.Kis.UI.Services.AiUsage;

public sealed class SettingsTileViewModelAiUsageProvider : IAiUsageProvider<SettingsTileViewModel>
{
	private readonly SettingsTileAiUsageProvider _settingsTileAiUsageProvider;

	public SettingsTileViewModelAiUsageProvider(SettingsTileAiUsageProvider settingsTileAiUsageProvider)
	{
		_settingsTileAiUsageProvider = Guard.EnsureArgumentIsNotNull(settingsTileAiUsageProvider, null, "settingsTileAiUsageProvider");
	}

	public bool UseAi(SettingsTileViewModel contextObject)
	{
		// A null view model throws here when SettingsType is read.
		return _settingsTileAiUsageProvider.UseAi(contextObject.SettingsType);
	}
}
