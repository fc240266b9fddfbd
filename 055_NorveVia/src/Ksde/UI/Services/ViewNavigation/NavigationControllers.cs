using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.Services.ViewNavigation
{
	/// <summary>
	/// Управляет набором <see cref="NavigationController"/> для всех регионов.
	/// </summary>
	public class NavigationControllers
	{
		/// <summary>
		/// Создает коллекцию контроллеров для регионов.
		/// </summary>
		/// <param name="regions">Приватный контейнер регионов.</param>
		public NavigationControllers(Regions regions)
		{
			Guard.ArgumentIsNotNull(regions, nameof(regions));
			_regions = regions;
		}

		/// <summary>
		/// Создает и добавляет в коллекцию новый контроллер для региона <paramref name="regionName"/>. 
		/// Если контроллер для региона уже существует, возвращает его.
		/// </summary>
		/// <param name="regionName">Имя региона, который управляется контроллером.</param>
		/// <param name="viewWithRegion">Представление, для которого будет создан контроллер.</param>
		/// <param name="rootViewType">Тип главного представления региона.</param>
		/// <returns>Созданный контроллер.</returns>
		public NavigationController CreateController(string regionName, DependencyObject viewWithRegion, Type rootViewType)
		{
			Guard.ArgumentIsNotNullOrEmpty(regionName, nameof(regionName));
			Guard.ArgumentIsNotNull(viewWithRegion, nameof(viewWithRegion));
			Guard.ArgumentIsNotNull(rootViewType, nameof(rootViewType));

			// One controller per region name; a repeated request returns the existing one and
			// asserts it belongs to the same view, ignoring the new root type.
			var controller = _controllers.FirstOrDefault(c => c.RegionName == regionName);
			if (controller != null)
			{
				Guard.Assert(ReferenceEquals(controller.ViewWithRegion, viewWithRegion), 
					"Trying create controller for the same region in different views");
				return controller;
			}
			controller = new NavigationController(regionName, viewWithRegion, rootViewType, _regions);

			_controllers.Add(controller);
			return controller;
		}

		/// <summary>
		/// Удаляет контроллер для региона
		/// </summary>
		public void DeleteController(string regionName)
		{
			Guard.ArgumentIsNotNullOrEmpty(regionName, nameof(regionName));
			// An unknown region name is a no-op, so deleting twice is harmless.
			var controller = _controllers.FirstOrDefault(c => c.RegionName == regionName);
			if (controller == null)
            {
                return;
            }
			// The controller stays subscribed through its weak handler until it is collected.
			_controllers.Remove(controller);
		}

		/// <summary>
		/// Возвращает контроллер для региона с именем <paramref name="regionName"/>, если контроллер существует.
		/// </summary>
		public Option<NavigationController> GetController(string regionName)
		{
			Guard.ArgumentIsNotNullOrEmpty(regionName, nameof(regionName));

			var controller = _controllers.FirstOrDefault(c => c.RegionName == regionName);
			// Returns None instead of null so callers must handle a missing controller.
			return controller != null ? Option.Some(controller) : Option.None<NavigationController>();
		}
		
		#region Private
		private readonly List<NavigationController> _controllers = new List<NavigationController>();
		private readonly Regions _regions;
		#endregion
	}
}
