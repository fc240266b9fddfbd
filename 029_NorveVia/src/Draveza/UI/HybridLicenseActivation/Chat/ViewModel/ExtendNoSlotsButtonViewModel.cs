/*
 * View model for a button that offers a license extension through IPM content. The constructor
 * fixes the title, the content id and a command that, on click, gets a purchase scenario and opens
 * the content target with it. SendShownStatistic reports a shown event tagged with the statistics
 * type and content id. Click events get the same content id through IUiEventModifierForClick.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using System;
using System.Windows.Input;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;

[UiEventStatistics]
public sealed class ExtendNoSlotsButtonViewModel : BaseViewModel, IUiEventModifierForClick
{
	/// <summary>
	/// The button shows the IPM content's name; a click opens the content's target page in a
	/// purchase scenario of the given type.
	/// </summary>
	public ExtendNoSlotsButtonViewModel(string scenarioType, ExtendNoSlotsButtonStatisticsType statisticsType, NoSlotsLicenseInfo licenseInfo, ExtendApplicationButtonSettings extendContent, IOpenUrlService openUrlService, PurchaseScenarioHolder scenarioHolder, KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender)
	{
		Guard.ArgumentIsNotNull(scenarioType, null, "scenarioType");
		Guard.ArgumentIsNotNull(licenseInfo, null, "licenseInfo");
		Guard.ArgumentIsNotNull(extendContent, null, "extendContent");
		Guard.ArgumentIsNotNull(openUrlService, null, "openUrlService");
		Guard.ArgumentIsNotNull(scenarioHolder, null, "scenarioHolder");
		Guard.ArgumentIsNotNull(uiEventFactory, null, "uiEventFactory");
		Guard.ArgumentIsNotNull(uiEventSender, null, "uiEventSender");
		_statisticsType = statisticsType;
		_extendContent = extendContent;
		// ContentId must parse as a GUID, or Guid.Parse throws and construction fails. The parsed
		// id is reused in the trace message and in both statistics events.
		_extendContentId = Guid.Parse(extendContent.ContentId);
		_uiEventFactory = uiEventFactory;
		_uiEventSender = uiEventSender;
		ExtendTitle = extendContent.Name;
		ExtendCommand = new DelegateCommand(delegate
		{
			Trace.TraceInformation($"Extend license ({licenseInfo}), content {_extendContentId}");
			// The scenario is fetched from the holder on each click, not once at construction, so
			// it reflects the holder's state at click time.
			PurchaseScenario scenario = scenarioHolder.LoadOrCreateScenario(EmptyPurchaseScenario.Instance, scenarioType);
			openUrlService.OpenUrl(_extendContent.Target, scenario);
		});
	}

	public void SendShownStatistic()
	{
		// The event is built on the calling thread; only the send is deferred through InUiAsync.
		UiEvent shownEvent = _uiEventFactory.CreateWindowShownEvent(this, EventAction.Show, EventGroup.Action, UiStatisticsFeature.Unknown, delegate(TechnicalIdBuilder builder)
		{
			builder.AppendEnum(_statisticsType);
		}, _extendContentId);
		InUiAsync(delegate
		{
			_uiEventSender.Send(shownEvent);
		});
	}

	public ICommand ExtendCommand { get; private set; }

	public string ExtendTitle { get; private set; }

	/// <summary>
	/// Attaches the IPM content id to click events, so the shown and click statistics for this
	/// button carry the same id.
	/// </summary>
	void IUiEventModifierForClick.ModifyClickEvent(UiEventBuilder builder)
	{
		builder.SetData(new UiStatisticsIpmData
		{
			ContentID = _extendContentId
		});
	}

	private static ComponentTracer Trace = ComponentTracer.Get("ChooseLicenseScenario");

	private readonly KisUiEventFactory _uiEventFactory;

	private readonly IUiEventSender _uiEventSender;

	private readonly ExtendApplicationButtonSettings _extendContent;

	private readonly Guid _extendContentId;

	private readonly ExtendNoSlotsButtonStatisticsType _statisticsType;
}
