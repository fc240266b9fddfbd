/*
 * Declares a sender of UI events. The two shorter Send overloads forward to the three-argument
 * form, with no view session and the event not ignored by default.
 */
namespace NorveVia.UI.Common.Statistic.UiEventStatistics;

using System;

public interface IUiEventSender
{
	void Send(UiEvent uiEvent) => Send(uiEvent, false);

	void Send(UiEvent uiEvent, bool isIgnored) => Send(uiEvent, null, isIgnored);

	void Send(UiEvent uiEvent, Guid? viewSessionId, bool isIgnored);

	void RegisterStatisticsPreprocessor(IUiEventStatisticsPreprocessor statisticsPreprocessor);

	void UnregisterStatisticsPreprocessor(IUiEventStatisticsPreprocessor statisticsPreprocessor);
}
