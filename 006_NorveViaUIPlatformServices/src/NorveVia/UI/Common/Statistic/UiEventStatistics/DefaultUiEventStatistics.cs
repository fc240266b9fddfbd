using System.Xml.Serialization;

using NorveVia.UI.Framework.Diagnostics;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Shared.Statistics.Products;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
	/// <summary>
	/// Статистика событий UI для фичи по умолчанию
	/// </summary>
	public sealed class DefaultUiEventStatistics : IDefaultUiEventStatistics
	{
		/// <summary>
		/// Получить фичу которую обслуживает данный компонент
		/// </summary>
		public UiStatisticsFeature Feature => UiStatisticsFeature.None;
	}
}
