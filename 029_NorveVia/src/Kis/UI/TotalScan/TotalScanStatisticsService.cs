/*
 * Builds click-statistics events for full-scan screen commands and passes them to the UI event
 * sender. Each send method wraps the command, its name and the view model in a CommandInfo, asks
 * the event factory for a click event, then sends it. The cancel variant also attaches a snapshot
 * of task counters read from the scan service at the moment of the click. All three dependencies
 * go through the guard in the constructor.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.TotalScan;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.TotalScan
{
    /// <summary>
    /// Сервис для работы со статистикой, которая связанна с полной проверкой
    /// </summary>
    public sealed class TotalScanStatisticsService
    {
        private readonly TotalScanService _totalScanService;
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;

        /// <summary>
        /// Конструктор
        /// </summary>
        public TotalScanStatisticsService(TotalScanService totalScanService,
            KisUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender)
        {
            _totalScanService = Guard.EnsureArgumentIsNotNull(totalScanService, null, nameof(totalScanService));
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory, null, nameof(uiEventFactory));
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender, null, nameof(uiEventSender));
        }

        /// <summary>
        /// Отправляет статистику о клике на кнопку
        /// </summary>
        public void SendClickedWithoutData(object viewModel, ICommand command, string commandName)
        {
            // Unlike the cancel variant, this event carries no task data, so it records the click
            // alone.
            var commandInfo = new CommandInfo(command, commandName, viewModel);
            var uiEvent = _uiEventFactory.CreateClickEvent(commandInfo);
            _uiEventSender.Send(uiEvent);
        }

        /// <summary>
        /// Отправляет статистику о клике на кнопку отмены полной проверки
        /// </summary>
        public void SendCancelScanClicked(object viewModel, ICommand command, string commandName)
        {
            var commandInfo = new CommandInfo(command, commandName, viewModel);
            // The counters are read when the click happens, so the event describes scan progress
            // at the point of cancellation.
            var uiEvent = _uiEventFactory.CreateClickEvent(commandInfo, CreateTotalScanTaskData());
            _uiEventSender.Send(uiEvent);
        }

        private TotalScanTaskData CreateTotalScanTaskData()
        {
            // Warnings are counted with failures, so 2 warning tasks and 1 failed task give
            // FailedTasks = 3. TotalTasks is copied from TaskCount, not summed from the other
            // fields.
            return new()
            {
                FinishedTasks = _totalScanService.CompletedTaskCount,
                FailedTasks = _totalScanService.WarningTaskCount + _totalScanService.FailedTaskCount,
                NotStartedTasks = _totalScanService.NotStartedTaskCount,
                TotalTasks = _totalScanService.TaskCount
            };
        }
    }
}
