using NorveVia.UI.Core.Collections.ViewModels;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

#nullable disable

namespace NorveVia.UI.Platform.Reports.Model.Updater.Group
{
    /// <summary>
    /// Обновление выполняется в данный момент.
    /// </summary>
    public abstract class UpdaterGroupActive : ActiveTask, IUpdaterGroup
    {
        /// <summary>
        /// Идентификатор сессии продукта <see cref="UserSessionIdType"/>
        /// </summary>
        public abstract int SessionId
        {
            get;
        }

        /// <summary>
        /// Время остановки задачи по умолчанию, в UTC (FileTime).
        /// Служит для сортировки обновлений.
        /// Для выполняющихся обновлений указывается текущее время,
        /// этим достигается их подсветка в начале списка.
        /// </summary>
        public abstract long TimeStampStop
        {
            // Sorting by this value puts running updates first because it returns the current
            // time, which is later than any finished stop time.
            get;
        }

        /// <summary>
        /// Размер обновлений в байтах.
        /// </summary>
        public abstract long Size
        {
            get;
        }

        /// <summary>
        /// Скорость загрузки данных обновлений в байтах в секунду.
        /// Если неизвестно - нулевое значение.
        /// </summary>
        public abstract int Speed
        {
            // A value of 0 means the speed is unknown, not that the update is stalled.
            get;
        }

        /// <summary>
        /// Время старта.
        /// </summary>
        public abstract long TimeStamp
        {
            get;
        }

        /// <summary>
        /// Степень опасности задачи.
        /// </summary>
        public abstract NotificationSeverity Severity
        {
            get;
        }

        /// <summary>
        /// Процент выполнения задачи.
        /// </summary>
        public abstract double CompletionPercent
        {
            get;
        }

        /// <summary>
        /// Код сообщения журнала.
        /// </summary>
        public abstract int EventId
        {
            get;
        }

        /// <summary>
        /// Описание обновления.
        /// </summary>
        public abstract string Description
        {
            get;
        }

        /// <summary>
        /// Признак отката обновлений.
        /// </summary>
        public abstract bool IsRollback
        {
            get;
        }
    }
}
