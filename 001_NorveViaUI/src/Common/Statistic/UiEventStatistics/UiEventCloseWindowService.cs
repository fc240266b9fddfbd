using System.Windows;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    /// <summary>
    /// Sends the window-closed event (the factory's funnel event) when the main window container
    /// closes, under the product's default statistics feature.
    /// </summary>
    public sealed class UiEventCloseWindowService : IIUiEventCloseWindowService
    {
        private readonly IUiEventSender _uiEventSender;
        private readonly BaseUiEventFactory _uiEventFactory;
        private readonly IDefaultUiEventStatistics _defaultUiEventStatistics;

        public UiEventCloseWindowService(IUiEventSender uiEventSender, BaseUiEventFactory uiEventFactory,
            IDefaultUiEventStatistics defaultUiEventStatistics)
        {
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
            _defaultUiEventStatistics = Guard.EnsureArgumentIsNotNull(defaultUiEventStatistics);
        }

        public void SendWindowClosedEvent(Window window)
        {
            Guard.EnsureArgumentIsNotNull(window);
            _uiEventSender.Send(_uiEventFactory.CreateWindowClosedEvent(_defaultUiEventStatistics.Feature));
        }
    }
}
