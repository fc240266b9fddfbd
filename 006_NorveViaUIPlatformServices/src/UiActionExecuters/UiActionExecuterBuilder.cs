using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.UiExecutor;

namespace NorveVia.UI.Platform.Services.UiActionExecuters
{
	/// <summary>
	/// Build composite of <see cref="BaseUiActionExecuter{TActionDescriptor}" />
	/// based on <see cref="NavigationTargetBasedUiActionExecuterSelector" /> and <see cref="TypeBasedUiActionExecuterSelector" />.
	/// </summary>
	/// <example>
	/// <code>
	/// IUIActionExecutor executer = new UiActionExecuterBuilder()
	/// .RegisterActionExecuter(new UpdateActionExecutor())
	/// .RegisterActionExecuter(new OpenDataSubmissionExecutor())
	/// .RegisterNavigationTarget(NavigationTarget.CloseHostPlankTarget, () => _hostPlank.Close())
	/// .RegisterNavigationTarget<NavigateToSmartAlertActionDescriptor>(NavigationTarget.OpenSmartAlert, ExecuteNavigateToSmartAlert)
	/// .CreateUiActionExecuter();
	/// </code>
	/// </example>
	public sealed class UiActionExecuterBuilder
	{
		/// <summary>
		/// Keyed by the executer's descriptor type; registering the same type twice throws from
		/// Dictionary.Add.
		/// </summary>
		private readonly IDictionary<Type, IUIActionExecutor> _registeredActionExecuters = new Dictionary<Type, IUIActionExecutor>();

		/// <summary>
		/// Keyed by navigation target; a duplicate target throws from Dictionary.Add.
		/// </summary>
		private readonly IDictionary<string, IUIActionExecutor> _navigationActionExecuters = new Dictionary<string, IUIActionExecutor>();

		/// <summary>
		/// Registering simple action for execute for <see cref="NavigateActionDescriptor"/>
		/// with specified <see cref="NavigateActionDescriptor.NavigationTarget"/>.
		/// </summary>
		/// <param name="navigationTarget"><see cref="NavigateActionDescriptor.NavigationTarget"/> value.</param>
		/// <param name="action">Execute this action by call <see cref="IUIActionExecutor.Execute"/> method.</param>
		public UiActionExecuterBuilder RegisterNavigationTarget(string navigationTarget, Action action)
		{
			// Wraps a parameterless action so it ignores the descriptor.
			RegisterNavigationTarget<NavigateActionDescriptor>(navigationTarget, _ => action());

			return this;
		}

		/// <summary>
		/// Registering action for execute for <see cref="NavigateActionDescriptor"/>
		/// with specified <see cref="NavigateActionDescriptor.NavigationTarget"/>.
		/// </summary>
		/// <param name="navigationTarget"><see cref="NavigateActionDescriptor.NavigationTarget"/> value.</param>
		/// <param name="action">Execute this action on call <see cref="IUIActionExecutor.Execute"/> method.</param>
		public UiActionExecuterBuilder RegisterNavigationTarget<TActionDescriptor>(string navigationTarget, Action<TActionDescriptor> action)
			where TActionDescriptor : BaseUIActionDescriptor
		{
			// The handler is invoked via the base executer, which casts to TActionDescriptor, so a
			// descriptor of another type reaching this target fails the type guard.
			_navigationActionExecuters.Add(navigationTarget, new DelegateBasedUiActionExecuter<TActionDescriptor>(action));
			return this;
		}

		/// <summary>
		/// Registering action executer for specified action descriptor.
		/// </summary>
		/// <param name="executer">Action executer for call <see cref="IUIActionExecutor.Execute"/> method.</param>
		public UiActionExecuterBuilder RegisterActionExecuter<TActionDescriptor>(BaseUiActionExecuter<TActionDescriptor> executer)
			where TActionDescriptor : BaseUIActionDescriptor
		{
			// The key is the generic argument, not the executer's runtime type.
			_registeredActionExecuters.Add(typeof(TActionDescriptor), executer);
			return this;
		}

		/// <summary>
		/// Create UI action executer based on registered executers and navigation targets.
		/// </summary>
		/// <returns>Composite of <see cref="BaseUiActionExecuter{TActionDescriptor}"/>
		/// based on <see cref="NavigationTargetBasedUiActionExecuterSelector"/> and <see cref="TypeBasedUiActionExecuterSelector"/>.</returns>
		public IUIActionExecutor CreateUiActionExecuter()
		{
			// Copies the registered executers so the builder's own dictionary is left unchanged by
			// the added navigation entry.
			var compositedNavigateActionExecuter = new Dictionary<Type, IUIActionExecutor>(_registeredActionExecuters)
			{
				{ typeof(NavigateActionDescriptor), new NavigationTargetBasedUiActionExecuterSelector(_navigationActionExecuters) }
			};

			return new TypeBasedUiActionExecuterSelector(compositedNavigateActionExecuter);
		}
	}
}
