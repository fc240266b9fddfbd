using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.Services.ViewNavigation
{
	/// <summary>
	/// Отвечает за навигацию по регионам представления.
	/// </summary>
	public class NavigationController
	{
		#region Public
		
		/// <summary>
		/// Создает контроллер навигации для региона.
		/// </summary>
		/// <param name="regionName">Имя региона для управления навигацией.</param>
		/// <param name="viewWithRegion">Представление, отображающее <see cref="Region"/>.</param>
		/// <param name="rootViewType">Тип главного представления <see cref="Region"/>.</param>
		public NavigationController(string regionName, DependencyObject viewWithRegion, Type rootViewType, Regions regions)
		{
			Guard.ArgumentIsNotNullOrEmpty(regionName, nameof(regionName));
			Guard.ArgumentIsNotNull(viewWithRegion, nameof(viewWithRegion));
			Guard.ArgumentIsNotNull(rootViewType, nameof(rootViewType));
			Guard.ArgumentIsNotNull(regions, nameof(regions));

			RegionName = regionName;
			ViewWithRegion = viewWithRegion;

			RootViewType = rootViewType;

			_regions = regions;

			// The default command is the bottom of the stack and is never popped, so GoBackCommand
			// always has a command to return.
			var defaultCommand = new RelayCommand(GoBack, () => CanGoBack);
			_backCommands.Push(defaultCommand);

			// The subscription is weak, so the regions object does not keep this controller alive.
			SubscribeOnNavigatedEvent();
		}

		/// <summary>
		/// Имя региона, для которого действует данный контроллер.
		/// </summary>
		public string RegionName { get; private set; }

		/// <summary>
		/// Представление, которое отображает регион, управляемый данным контроллером.
		/// </summary>
		public DependencyObject ViewWithRegion { get; private set; }

		/// <summary>
		/// Тип главного представления региона.
		/// </summary>
		public Type RootViewType { get; private set; }

		/// <summary>
		/// Возвращает true, если в контроллере есть сохраненные состояния для возврата назад.
		/// </summary>
		public bool CanGoBack
		{
			get
			{
				var region = _regions.FindRegion(RegionName);
				if (region == null) return false;

				// Force allowance overrides the disabled, hidden and region history checks, but
				// back is still refused while the root view is active.
				if (_forceBackNavigationAllowance 
					|| !_backNavigationIsDisabled && !_hideBackNavigation && region.CanNavigateBack())
				{
					return !region.IsViewActive(RootViewType);
				}

				return false;
			}
		}

		public void GoBack()
		{
			// CanGoBack is rechecked here because the command may run after state changed.
			if (!CanGoBack) return;

			var region = _regions.FindRegion(RegionName);
			if (region == null) return;

			var e = new NavigationEventArgs(region.ActiveView?.Name);
			// Subscribers may set Cancel to keep the current view, for instance while a blocking
			// screen is shown.
			NavigatingBack?.Invoke(this, e);
			if (e.Cancel)
				return;

			region.NavigateBack();
		}

		public void GoBackWhileCan()
		{
			// Stops when the root view becomes active or history runs out, and also when a step
			// leaves the active view in place (a handler cancelled it, or forced allowance with no
			// history), since CanGoBack would then stay true.
			while (CanGoBack)
			{
				var view = _regions.FindRegion(RegionName).ActiveView;
				GoBack();
				if (_regions.FindRegion(RegionName)?.ActiveView == view)
					return;
			}
		}

		public event EventHandler<NavigationEventArgs> NavigatingBack = (o, e) => { };

		public bool BackNavigationIsDisabled
		{
			get { return _backNavigationIsDisabled; }
			set
			{
				// Equal values are ignored so CanExecuteChanged is not raised without a change.
				if (_backNavigationIsDisabled == value) return;
				_backNavigationIsDisabled = value;
				NotifyCanGoBackChanged();
			}
		}

		public bool ForceBackNavigationAllowance
		{
			get => _forceBackNavigationAllowance;

			set
			{
				if (_forceBackNavigationAllowance == value) return;
				_forceBackNavigationAllowance = value;
				NotifyCanGoBackChanged();
			}
		}

		/// <summary>
		/// Событие оповещает об изменении доступности навигации назад <see cref="CanGoBack"/>.
		/// </summary>
		public event EventHandler CanGoBackChanged = (o, e) => { };

		/// <summary>
		/// Команда для выполнения навигации назад. 
		/// Запрос <see cref="ICommand.CanExecute"/> текущей команды возвращает <see cref="CanGoBack"/>.
		/// </summary>
		public ICommand GoBackCommand => _backCommands.Peek();

		/// <summary>
		/// Возвращает видимость системной кнопки BackButton.
		/// Отображается, если представление не является активным root представлением и CanGoBack = true, для TabItem 
		/// при HideBackNavigation - false.
		/// </summary>
		public bool IsBackButtonVisible => _regions.FindRegion(RegionName)?.IsViewActive(RootViewType) == false 
			&& (ForceBackNavigationAllowance || !HideBackNavigation);

		public bool HideBackNavigation 
		{
			get { return _hideBackNavigation; }

			set
			{
				// Unlike the other flags, this raises the visibility event on every set, even when
				// the value is unchanged.
				_hideBackNavigation = value;
				IsBackButtonVisibleChanged(this, EventArgs.Empty);
			}
		}

		public event EventHandler IsBackButtonVisibleChanged = (o, e) => { };

	    public event EventHandler GoBackCommandChanged = (o, e) => { };

	    /// <summary>
		/// Включить новую команду в стек команд навигации. Если стек был пустым, значит команда занимает место активной.
		/// Если была вызвана команда SetCustomBackCommand(), стек не будет пустым, соответственно и активной будет команда,
		/// вызванная в первый раз без отключения порции команд с помощью SetDefaultCommand()
		/// </summary>
		/// <param name="customBackCommand">Команда, запускаемая по нажатию на кнопку BackButton и обработку клавишы Back</param>
		public void SetCustomBackCommand(RelayCommand customBackCommand)
		{
			Guard.AssertIsUiThread();
			Guard.ArgumentIsNotNull(customBackCommand, nameof(customBackCommand));

			_backCommands.Push(customBackCommand);
		    GoBackCommandChanged(this, EventArgs.Empty);
		}

		public void RemoveCustomCommand(RelayCommand customBackCommand)
		{
			Guard.AssertIsUiThread();
			Guard.ArgumentIsNotNull(customBackCommand, nameof(customBackCommand));

			// Pops down to and including the given command, so anything pushed after it is dropped
			// too; the default at the bottom survives even when the command is not found.
			while (_backCommands.Count > 1)
            {
                // Если эта ссылка и будет последней в стеке удаляемых ...
                if (_backCommands.Pop() == customBackCommand)
                {
                    GoBackCommandChanged(this, EventArgs.Empty);
                    return;
                }
            }

            // Есть вероятность, что нет данной команды, перестраховались ...
            GoBackCommandChanged(this, EventArgs.Empty);
        }

		/// <summary>
		/// Выключить все команды BackButton, кроме дефолтной.
		/// </summary>
		public void SetDefaultBackCommand()
		{
			Guard.AssertIsUiThread();

			// Keeps only the default command that the constructor pushed.
			while (_backCommands.Count > 1)
			{
				_backCommands.Pop();
			}
			GoBackCommandChanged(this, EventArgs.Empty);
		}
		#endregion


		#region Private
		private readonly Stack<RelayCommand> _backCommands = new Stack<RelayCommand>();
		private void OnNavigated(object sender, NavigateEventArgs args)
		{
			NotifyCanGoBackChanged();
			IsBackButtonVisibleChanged(this, new EventArgs());
		}

		private void NotifyCanGoBackChanged()
		{
			((RelayCommand)GoBackCommand).RaiseCanExecuteChanged();
			CanGoBackChanged(this, new EventArgs());
		}

		/// <summary>
		/// Подписать на уведомление о завершении навигации
		/// </summary>
		private void SubscribeOnNavigatedEvent()
		{
			_regions.Navigated += WeakEventHandler
				.Wrap<NavigateEventArgs>(OnNavigated, eh => _regions.Navigated -= eh);
		}

		private readonly Regions _regions;

		private bool _backNavigationIsDisabled;
		private bool _forceBackNavigationAllowance;
		private bool _hideBackNavigation;
		#endregion
	}
}
