/*
 * Registers, with a DependencyObjectInfoProvider resolved from the container, getters that build
 * text descriptions for two kinds of UI element. Settings component pages are described by their
 * caption localization tag and by the binding path of their enabled flag. Advice items are
 * described by their data context.
 */
using NorveVia.Kis.UI.NotificationCenter.UserControls;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.UI.Core.Visuals.Statistic;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping;

public sealed class StatisticsInitializationStep : BaseInitializationStep
{
	protected override void Execute(IUnityContainer container)
	{
		// The registration is queued to the UI thread without waiting, so Execute returns before
		// the getters are added.
		Executers.InUiAsync(
			() =>
			{
				var dependencyObjectInfoProvider = container.Resolve<DependencyObjectInfoProvider>();

				dependencyObjectInfoProvider.AddDescriptionGetters(
					typeof(SettingsComponentPage),
					el => el.GetLocalizationTagOrEmpty(SettingsComponentPage.CaptionProperty),
					el => el.GetPropertyBindingPathOrEmpty(SettingsComponentPage.IsComponentEnabledProperty));

				dependencyObjectInfoProvider.AddDescriptionGetters(
					typeof(AdviceItem),
					el => el.GetDataContext() switch
					{
						ProblemNotificationViewModel notificationViewModel => $"{notificationViewModel.Notification}",
						{ } dataContext => dataContext.ToString(),
						_ => string.Empty,
					});
			});
	}
}
