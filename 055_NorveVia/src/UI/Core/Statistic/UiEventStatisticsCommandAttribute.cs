namespace NorveVia.UI.Core.Statistic
{
    using System;
    using NorveVia.UI.Core.Shared.Statistics;

    /// <summary>
    /// Автоматическая регистрация всех действий c указанным в параметре свойством <see cref="P:NorveVia.UI.Core.Statistic.BaseUiEventStatisticsCommandAttribute.EventKind" /> 
    /// и не помеченных атрибутом EventName, выполняемых командой, для которой указан атрибут.
    /// Модели без атрибута и с EventKind = StatisticsInfo регистрируются только для SystemInformation.
    /// Модели с атрибутом без EventKind регистрируются для всех типов статистики.
    /// Для использования атрибута необходимо класс модели дополнительно поместить в namespace исполнения модели
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class UiEventStatisticsCommandAttribute : BaseUiEventStatisticsCommandAttribute
    {
        /// <summary>
        /// Список компонентов статистики
        /// Важно: Если указать null, статистика не будет собираться. Будет переопределено в параметр по умолчанию UiStatisticsFeatureExtentions.Default
        /// </summary>
        public UiStatisticsFeature StatisticsFeature { get; set; }
    }
}
