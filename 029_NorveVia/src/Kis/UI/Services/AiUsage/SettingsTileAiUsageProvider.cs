/*
 * Lists the five settings tiles that count as AI-using; SettingsTileViewModelAiUsageProvider
 * reuses this list, so changing it changes both settings-tile checks.
 */
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Platform.Services.AiUsage;

namespace NorveVia.Kis.UI.Services.AiUsage;

public sealed class SettingsTileAiUsageProvider : IAiUsageProvider<SettingsTile>
{
	public bool UseAi(SettingsTile contextObject)
	{
		return ObjectExtensions.In(contextObject, SettingsTile.FileAntiVirus, SettingsTile.WebAntiVirus, SettingsTile.MailAntiVirus, SettingsTile.Amsi, SettingsTile.SystemWatcher);
	}
}
