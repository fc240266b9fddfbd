using NorveVia.UI.Core.Visuals.UiKit;
using NorveVia.UI.Framework.UiKit.Services;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Core.Visuals.UiKit
{
	/// <summary>
	/// Default <see cref="IItemElementInfoProvider"/> implementation for Daldario.KifUiTests
	/// </summary>
	public class UiKitItemElementInfoProvider : IItemElementInfoProvider
	{
		/// <inheritdoc />
		public IList<DependencyProperty> GetElementAdditionalProperties<T>() where T : Control
		{
			// для совместимости с KIF-тестами возвращаем в дополнение к стандартным атрибутам атрибуты статистики
			return new[]
			{
				Core.Services.Statistics.UIStatistics.NameProperty,
				Core.Services.Statistics.UIStatistics.InfoProperty
			};
		}
	}
}
