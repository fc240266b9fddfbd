using System;
using System.Windows.Shell;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.Kis.UI.Services.TrayAndTaskbar
{
	public sealed partial class JumpListInitializer
	{
		/// <summary>
		/// Adds one Safe Money site under its category (a "TaskBar" string resource). Clicking it
		/// starts the application with the Safe Banking navigate command for the url.
		/// </summary>
		private void AddJumpList(string url, string category)
		{
			this._jumpListService.AddItem(new JumpTask
			{
				ApplicationPath = Environment.ProcessPath,
				Arguments = NavigationTargetParameters.CreateSafeBankingUrlNavigateCommand(url),
				Title = url,
				Description = JumpListInitializer.GetDescription(url),
				CustomCategory = LocalizationManager.GetLocalizer<IStringLocalizer>("TaskBar").GetString(category, null)
			});
		}
	}
}
