/*
 * Creates ExtendNoSlotsButtonViewModel instances by combining per-button arguments with four
 * services held as Lazy wrappers. The constructor does not resolve the services. Each Value is
 * first read in CreateButton, so the underlying instances are created on the first button request
 * and reused by later buttons.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using System;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;

public sealed class ExtendNoSlotsButtonFactory
{
	/// <summary>
	/// Only the Lazy wrappers are null-checked here. Their resolved values are checked later, by
	/// the view model's own guards when a button is created.
	/// </summary>
	public ExtendNoSlotsButtonFactory(Lazy<IOpenUrlService> openUrlService, Lazy<PurchaseScenarioHolder> scenarioHolder, Lazy<KisUiEventFactory> uiEventFactory, Lazy<IUiEventSender> uiEventSender)
	{
		Guard.ArgumentIsNotNull(openUrlService, null, "openUrlService");
		Guard.ArgumentIsNotNull(scenarioHolder, null, "scenarioHolder");
		Guard.ArgumentIsNotNull(uiEventFactory, null, "uiEventFactory");
		Guard.ArgumentIsNotNull(uiEventSender, null, "uiEventSender");
		_uiEventFactory = uiEventFactory;
		_uiEventSender = uiEventSender;
		_openUrlService = openUrlService;
		_scenarioHolder = scenarioHolder;
	}

	public ExtendNoSlotsButtonViewModel CreateButton(string scenarioType, ExtendNoSlotsButtonStatisticsType statisticsType, NoSlotsLicenseInfo licenseInfo, ExtendApplicationButtonSettings extendContent)
	{
		return new ExtendNoSlotsButtonViewModel(scenarioType, statisticsType, licenseInfo, extendContent, _openUrlService.Value, _scenarioHolder.Value, _uiEventFactory.Value, _uiEventSender.Value);
	}

	private readonly Lazy<KisUiEventFactory> _uiEventFactory;

	private readonly Lazy<IUiEventSender> _uiEventSender;

	private readonly Lazy<IOpenUrlService> _openUrlService;

	private readonly Lazy<PurchaseScenarioHolder> _scenarioHolder;
}
