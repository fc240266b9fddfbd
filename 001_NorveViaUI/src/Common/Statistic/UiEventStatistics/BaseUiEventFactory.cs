namespace NorveVia.UI.Common.Statistic.UiEventStatistics;

using System;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Framework.Guards;
using EventAction = NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventAction;
using EventGroup = NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventGroup;

public abstract class BaseUiEventFactory
{
	/// <summary>
	/// Creating builders through this delegate lets derived factories and hosts decide how a
	/// builder is made for each group, action and data.
	/// </summary>
	private readonly Func<EventGroup, EventAction, UiStatisticsData, UiEventBuilder> _uiEventBuilder;

	protected BaseUiEventFactory(
			Func<EventGroup, EventAction, UiStatisticsData, UiEventBuilder> uiEventBuilder) =>
			_uiEventBuilder = Guard.EnsureArgumentIsNotNull(uiEventBuilder);

	/// <summary>Создает событие открытия окна.</summary>
	/// <param name="viewModel">Открытая ViewModel.</param>
	/// <param name="action">Действие.</param>
	/// <param name="groupType">Тип события.</param>
	/// <param name="feature">Функциональность.</param>
	/// <param name="configureTechIdBuilder">Настройка построителя технического идентификатора.</param>
	/// <param name="contentId">Id контента.</param>
	public UiEvent CreateWindowShownEvent(
			object viewModel,
			EventAction action = EventAction.Show,
			EventGroup groupType = EventGroup.Feature,
			UiStatisticsFeature feature = UiStatisticsFeature.None,
			Action<TechnicalIdBuilder>? configureTechIdBuilder = null,
			Guid contentId = default) =>
			CreateWindowShownEvent(viewModel, new ProductWindowShownData { ContentID = contentId },
					action, groupType, feature, configureTechIdBuilder);

	/// <summary>Создает событие открытия окна.</summary>
	/// <param name="viewModel">Открытая ViewModel.</param>
	/// <param name="data">Данные со статистикой.</param>
	/// <param name="action">Действие.</param>
	/// <param name="groupType">Тип события.</param>
	/// <param name="feature">Функциональность.</param>
	/// <param name="configureTechIdBuilder">Настройка построителя технического идентификатора.</param>
	public UiEvent CreateWindowShownEvent(
			object viewModel,
			UiStatisticsData data,
			EventAction action = EventAction.Show,
			EventGroup groupType = EventGroup.Feature,
			UiStatisticsFeature feature = UiStatisticsFeature.None,
			Action<TechnicalIdBuilder>? configureTechIdBuilder = null)
	{
		// Both guards run before any builder is created, so a null argument never reaches the
		// delegate.
		Guard.ArgumentIsNotNull(viewModel);
		Guard.ArgumentIsNotNull(data);
		// The cast relies on UiEventBuilder converting to UiEvent; the builder calls run before
		// it, so the feature, view model and technical id settings all end up in the event.
		return (UiEvent)CreateUiEventBuilder(groupType, action, data)
				.SetFeature(feature)
				.SetViewModel(viewModel)
				.ConfigureTechIdBuilder(configureTechIdBuilder);
	}

	/// <summary>Создает событие закрытия окна.</summary>
	/// <param name="feature">Функциональность.</param>
	public UiEvent CreateWindowClosedEvent(UiStatisticsFeature feature) =>
			(UiEvent)CreateUiEventBuilder(EventGroup.Feature,
							EventAction.Hide,
							new UiStatisticsDataWithScenario
							{
								Scenario = "funnel"
							})
					.SetFeature(feature);

	/// <summary>Создает событие клика по кнопке.</summary>
	/// <param name="clickInfo">Параметры клика.</param>
	/// <param name="feature">Функциональность.</param>
	public UiEvent CreateClickEvent(
			Core.Statistic.ClickInfo clickInfo,
			UiStatisticsFeature feature = UiStatisticsFeature.None)
	{
		// A new data object is made for each call, so events never share a data instance.
		WindowElementActionData data = new();
		return CreateClickEvent(clickInfo, data, feature);
	}

	/// <summary>Создает событие клика по кнопке.</summary>
	/// <param name="clickInfo">Параметры клика.</param>
	/// <param name="data">Данные со статистикой.</param>
	/// <param name="feature">Функциональность.</param>
	public UiEvent CreateClickEvent(
			Core.Statistic.ClickInfo clickInfo,
			UiStatisticsData data,
			UiStatisticsFeature feature = UiStatisticsFeature.None)
	{
		// The data argument is not checked here and goes to the builder as given.
		Guard.ArgumentIsNotNull(clickInfo);
		return (UiEvent)CreateUiEventBuilder(EventGroup.Action, EventAction.Click, data)
				.SetFeature(feature)
				.SetClickInfo(clickInfo);
	}

	/// <summary>
	/// The group and action are passed in a fixed order, so derived classes can build custom events
	/// with the same delegate.
	/// </summary>
	protected UiEventBuilder CreateUiEventBuilder(EventGroup eventGroup, EventAction action,
			UiStatisticsData data) => _uiEventBuilder.Invoke(eventGroup, action, data);
}
