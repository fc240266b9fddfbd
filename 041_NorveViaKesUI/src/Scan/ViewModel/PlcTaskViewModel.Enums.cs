using NorveVia.Kis.UI.Scan;
using NorveVia.Kis.UI.Scan.Notifications;
using NorveVia.Kis.UI.Scan.View;
using NorveVia.Kis.UI.Scan.ViewModel;
using NorveVia.Kis.UI.Servers;
using NorveVia.Kis.UI.Services.Notifications;
using NorveVia.Kis.UI.Services.TaskGroup;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.DialogService;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Platform.Views.ViewModel;

namespace NorveVia.Kes.UI.Scan.ViewModel
{
    /// <summary>
    /// Состояния задач для сканирования PLC
    /// </summary>
    public enum PlcTaskState
    {
        /// <summary>
        /// Zero is the default, so a task whose state was never set reads as NeverRun.
        /// </summary>
        NeverRun = 0,
        Running = 1,
        Completed = 2,
        /// <summary>
        /// Stopped and Failed are kept apart from Completed, so callers can tell a normal finish
        /// from an interrupted or failed run.
        /// </summary>
        Stopped = 3,
        Failed = 4,
    }

    /// <summary>
    /// Типы задач для сканирования PLC
    /// </summary>
    public enum PlcTaskType
    {
        /// <summary>
        /// Исследование PLC.
        /// </summary>
        Investigate = 0,

        /// <summary>
        /// Проверка целостности исполняемых файлов.
        /// </summary>
        IntegrityCheck = 1,
    }
}
