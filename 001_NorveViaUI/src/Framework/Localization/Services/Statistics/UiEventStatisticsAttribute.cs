/*
 * Class-level attribute that adds a statistics feature value to what the base event statistics
 * attribute carries.
 */
using System;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Shared.Statistics;

namespace NorveVia.UI.Framework.Localization.Services.Statistics
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class UiEventStatisticsAttribute : BaseUiEventStatisticsAttribute
    {
        /// <summary>
        /// Set by name in the attribute usage; if left unset it holds the enum's default value.
        /// </summary>
        public UiStatisticsFeature StatisticsFeature { get; set; }
    }
}
