/*
 * Routes a navigate action to the executor registered for its NavigationTarget string. The base
 * class has already checked and cast the descriptor. Execute asserts that the target is non-blank,
 * looks it up in the injected dictionary and forwards the same descriptor through the found
 * executor's IUIActionExecutor.Execute, so that executor applies its own type check as well.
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
	/// depend on <see cref="NavigateActionDescriptor.NavigationTarget"/>.
	/// </summary>
	/// <remarks>Navigation with empty navigation target can be processed only with default execute.</remarks>
	public sealed class NavigationTargetBasedUiActionExecuterSelector : BaseUiActionExecuter<NavigateActionDescriptor>
	{
		#region Fields

		private readonly IDictionary<string, IUIActionExecutor> _navigationTargetToExecuterMapping;

		#endregion // Fields

		#region Constructor

		public NavigationTargetBasedUiActionExecuterSelector(IDictionary<string, IUIActionExecutor> navigationTargetToExecuterMapping)
		{
			Guard.ArgumentIsNotNull(navigationTargetToExecuterMapping);

			_navigationTargetToExecuterMapping = navigationTargetToExecuterMapping;
		}

		#endregion // Constructor
		#region BaseUiActionExecuter<TActionDescriptor> Members

		public override void Execute(NavigateActionDescriptor navigateActionDescriptor)
		{
			Guard.Assert(!string.IsNullOrWhiteSpace(navigateActionDescriptor.NavigationTarget), $"!string.IsNullOrWhiteSpace({nameof(navigateActionDescriptor)}.NavigationTarget)");

			// Lookup uses the dictionary's own key comparison. For example, for target "Settings"
			// with keys "Home" and "Scan", the exception below ends with: Registered navigation
			// targets: "Home", "Scan".
			if (!_navigationTargetToExecuterMapping.ContainsKey(navigateActionDescriptor.NavigationTarget))
			{
				throw new InvalidOperationException($"There is no registered {nameof(IUIActionExecutor)} for execute navigate action with target \"{navigateActionDescriptor.NavigationTarget}\". Registered navigation targets: {string.Join(", ", _navigationTargetToExecuterMapping.Keys.Select(k => $@"""{k}"""))}");
			}

			var result = _navigationTargetToExecuterMapping[navigateActionDescriptor.NavigationTarget];
			// The descriptor is passed on unchanged, so an executor registered for a narrower
			// descriptor type is checked against this descriptor's runtime type.
			result.Execute(navigateActionDescriptor);
		}

		#endregion // BaseUiActionExecuter<TActionDescriptor> Members
	}
}
