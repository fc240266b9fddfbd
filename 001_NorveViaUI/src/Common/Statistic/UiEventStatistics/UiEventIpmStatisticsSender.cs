namespace NorveVia.UI.Common.Statistic.UiEventStatistics;

using System;
using NorveVia.UI.Framework.Guards;
using EventGroup = NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventGroup;

/// <summary>
/// Sends the shown events of IPM content: the view model that shows it, the content's id (a GUID
/// as text; other text is sent as the empty id) and the group the view belongs to.
/// </summary>
public sealed class UiEventIpmStatisticsSender
{
	private readonly IUiEventSender _uiEventSender;
	private readonly UiEventFactory _uiEventFactory;

	public UiEventIpmStatisticsSender(IUiEventSender uiEventSender, UiEventFactory uiEventFactory)
	{
		_uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
		_uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
	}

	public void SendShownStatistic(object viewModel, string contentId, EventGroup eventGroup)
	{
		_uiEventSender.Send(_uiEventFactory.CreateWindowShownEvent(viewModel, groupType: eventGroup, contentId: ToGuid(contentId)));
	}

	/// <summary>
	/// A customized button shown inside the IPM content <paramref name="contentId"/>; the button's id
	/// goes into the technical id.
	/// </summary>
	public void SendShowCustomizedButtonStatistic(object viewModel, string contentId, string buttonId)
	{
		_uiEventSender.Send(_uiEventFactory.CreateWindowShownEvent(viewModel, groupType: EventGroup.CustomizedButton,
			configureTechIdBuilder: builder => builder.AppendControlKey(buttonId), contentId: ToGuid(contentId)));
	}

	private static Guid ToGuid(string contentId) => Guid.TryParse(contentId, out var id) ? id : Guid.Empty;
}
