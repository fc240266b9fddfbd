/*
 * Reports UiEventSendMode.Default on every call and keeps no state.
 */
namespace NorveVia.UI.Core.Shared.Statistics.UiEventStatistics;

public sealed class UiEventSendModeProvider : IUiEventSendModeProvider
{
    public UiEventSendMode GetSendMode() => UiEventSendMode.Default;
}
