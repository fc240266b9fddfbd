namespace NorveVia.UI.Core.Statistic
{
    using System;
    using NorveVia.UI.Core.Shared.Statistics;

    /// <summary>
    /// Автоматическая регистрация всех действий c указанным в параметре свойством <see cref="P:NorveVia.UI.Core.Statistic.BaseUiEventStatisticsAttribute.EventKind" /> 
    /// и не помеченных атрибутом EventName, выполняемых моделью в namespace испольнения модели.
    /// Атрибут можно использовать только один раз для одной модели.
    /// Модели без атрибута и с EventKind = StatisticsInfo регистрируются только для SystemInformation.
    /// Модели с атрибутом без EventKind регистрируются для всех типов статистики.
    /// Для использования атрибута необходимо класс модели дополнительно поместить в namespace исполнения модели
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class UiEventStatisticsAttribute : BaseUiEventStatisticsAttribute
    {
        public UiEventStatisticsAttribute()
        {
        }

        /// <summary>
        /// Names the UI event the model reports.
        /// </summary>
        public UiEventStatisticsAttribute(UiEventId eventId)
        {
            EventId = eventId;
        }

        public UiEventId? EventId { get; }

        /// <summary>
        /// Список компонентов статистики
        /// Важно: Если указать null, статистика не будет собираться. Будет переопределено в параметр по умолчанию UiStatisticsFeatureExtentions.Default
        /// </summary>
        public UiStatisticsFeature StatisticsFeature { get; set; }
    }
}
