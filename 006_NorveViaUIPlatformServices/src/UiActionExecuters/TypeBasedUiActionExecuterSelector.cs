/*
 * Dispatches an action to an executor chosen by the descriptor's runtime type. An exact key match
 * wins; otherwise it collects the registered types the descriptor is assignable to, and exactly
 * one of them must match. UiActionExecuterBuilder places a
 * NavigationTargetBasedUiActionExecuterSelector under NavigateActionDescriptor, so navigate
 * actions go on to target-based routing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.UiExecutor;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.UiActionExecuters
{
	/// <summary>
	/// <see cref="BaseUiActionExecuter{TActionDescriptor}"/> which execute action
	/// depend on <see cref="BaseUIActionDescriptor"/> runtime type.
	/// </summary>
	public sealed class TypeBasedUiActionExecuterSelector : BaseUiActionExecuter<BaseUIActionDescriptor>
	{
		#region Fields

		private readonly IDictionary<Type, IUIActionExecutor> _descriptorTypeToActionExecutersMapping;

		#endregion // Fields

		#region Constructor

		public TypeBasedUiActionExecuterSelector(IDictionary<Type, IUIActionExecutor> descriptorTypeToActionExecutersMapping)
		{
			Guard.ArgumentIsNotNull(descriptorTypeToActionExecutersMapping);

			_descriptorTypeToActionExecutersMapping = descriptorTypeToActionExecutersMapping;
		}

		#endregion // Constructor
		#region BaseUiActionExecuter<TActionDescriptor> Members

		public override void Execute(BaseUIActionDescriptor actionDescriptor)
		{
			Guard.ArgumentIsNotNull(actionDescriptor);

			var actionDescriptorType = actionDescriptor.GetType();
			IUIActionExecutor result;
			if (_descriptorTypeToActionExecutersMapping.ContainsKey(actionDescriptorType))
			{
				result = _descriptorTypeToActionExecutersMapping[actionDescriptorType];
			}
			else if (_descriptorTypeToActionExecutersMapping.Keys.Any(type => type.IsAssignableFrom(actionDescriptorType)))
			{
				// Если зарегистрированные обработчики не найдены, попробуем найти обработчик по базовому типу
				var selectedExecuters = _descriptorTypeToActionExecutersMapping.Where(mapping => mapping.Key.IsAssignableFrom(actionDescriptorType)).ToList();
				// Matches are not ranked by specificity. If both NavigateActionDescriptor and
				// BaseUIActionDescriptor are registered, a descriptor derived from
				// NavigateActionDescriptor matches two keys and throws.
				if (selectedExecuters.Count > 1)
					throw new InvalidOperationException($"For action of type {actionDescriptorType} registered several executers: {string.Join(", ", selectedExecuters)}");
				// The Any check above passed, so at least one entry exists and index 0 is present.
				result = selectedExecuters[0].Value;
			}
			else
			{
				// Reached when no registered type equals the runtime type or is a base of it,
				// which includes an empty mapping.
				throw new InvalidOperationException($"There is no registered {nameof(IUIActionExecutor)} for execute action of type {actionDescriptorType}. Registered types: {string.Join(", ", _descriptorTypeToActionExecutersMapping.Keys)}");
			}

			result.Execute(actionDescriptor);
		}

		#endregion // BaseUiActionExecuter<TActionDescriptor> Members
	}
}
