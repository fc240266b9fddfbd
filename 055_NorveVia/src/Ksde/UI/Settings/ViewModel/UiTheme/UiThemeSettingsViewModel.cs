/*
 * Lets the user choose a UI theme mode, either following the OS or a fixed theme. The switch works
 * only on Windows 10 or later when rebranding does not disable it; otherwise the mode keeps its
 * default and nothing is saved or confirmed. A change stores the choice through the theme manager,
 * raises the property notice and sends a statistics event. If the manager's theme then differs
 * from the one captured at construction, the user is asked to confirm a GUI restart, and a failed
 * restart is reported through a second interaction request.
 */
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.Ui.Framework.Statistics;
using NorveVia.Ui.Framework.Statistics.UiEvents;
using NorveVia.UI.Common.Statistic;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Statistics;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Theme;
using NorveVia.Ksde.UI.Rebranding;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
using System;
using System.Collections.Generic;
using NorveVia.Ksde.UI.Log;

namespace NorveVia.Ksde.UI.Settings.ViewModel.UiTheme
{
	[UiEventStatistics]
	public sealed class UiThemeSettingsViewModel : BaseViewModel
	{
		private UiThemeModeType _uiThemeMode;
		/// <summary>
		/// Holds the theme at construction, used later to decide whether a restart is offered. It
		/// stays at its default when the switch is unavailable.
		/// </summary>
		private readonly ThemeName _originTheme;
		private readonly IRebrandingParameters _rebrandingParameters;
		private readonly KsdeUiEventFactory _uiEventFactory;
		private readonly IUiEventSender _uiEventSender;
		private readonly IThemeManager _uiThemeManager;
		private readonly Func<IProductController> _productControllerFactory;
		public ConfirmationRequest ChangeUiThemeInteractionRequest { get; } = new ConfirmationRequest();
		public InteractionRequest FailedChangeUiThemeInteractionRequest { get; } = new InteractionRequest();
		public UiThemeSettingsViewModel(IThemeManager uiThemeManager,
			IRebrandingParameters rebrandingParameters,
			KsdeUiEventFactory uiEventFactory,
			IUiEventSender uiEventSender,
			Func<IProductController> productControllerFactory) : base(TraceComponents.Settings)
		{
			Guard.ArgumentIsNotNull(uiThemeManager);
			Guard.ArgumentIsNotNull(rebrandingParameters);
			Guard.ArgumentIsNotNull(uiEventFactory);
			Guard.ArgumentIsNotNull(uiEventSender);
			Guard.ArgumentIsNotNull(productControllerFactory);

			_uiThemeManager = uiThemeManager;
			_rebrandingParameters = rebrandingParameters;
			_uiEventFactory = uiEventFactory;
			_uiEventSender = uiEventSender;
			_productControllerFactory = productControllerFactory;

			if (IsThemeModeAvailable)
			{
				_originTheme = _uiThemeManager.Theme;
				_uiThemeMode = GetInitialThemeModeType();
			}
		}

		public bool IsThemeModeAvailable => OperatingSystemInfo.IsWin10OrHigher && !_rebrandingParameters.DisableUiThemeModeSwitch;

		public UiThemeModeType UiThemeMode
		{
			get { return _uiThemeMode; }
			set
			{
				// Setting the same mode again does nothing: nothing is saved, no statistics are
				// sent and no prompt appears.
				if (_uiThemeMode == value)
					return;
				UpdateUiTheme(value);
			}
		}

		private void UpdateUiTheme(UiThemeModeType mode)
		{
			_uiThemeMode = mode;
			Tracer.TraceInformation($"{nameof(IsThemeModeAvailable)}: {IsThemeModeAvailable}; {nameof(_uiThemeMode)}: {_uiThemeMode}");
			if (IsThemeModeAvailable)
			{
				SaveUiThemeInRegistry(_uiThemeMode);
			}

			RaisePropertyChanged(nameof(UiThemeMode));
			// Statistics are sent even when the switch is unavailable and nothing was saved.
			SendStatistics();
			if (IsThemeModeAvailable)
			{
				RaiseStandartThemeChangeConfirmationIfNeeded();
			}
		}

		private void SendStatistics()
		{
			var args = _uiEventFactory.CreateUiThemeSwitchedEvent(UiThemeMode, this);
			_uiEventSender.Send(args);
		}

		private void RaiseStandartThemeChangeConfirmationIfNeeded()
		{
			// No prompt is raised while the manager's theme still equals the original, even though
			// the selected mode changed.
			if (_originTheme != _uiThemeManager.Theme)
			{
				// The callback runs once the user confirms. RestartGui gets an empty argument
				// list, and a false result raises FailedChangeUiThemeInteractionRequest.
				ChangeUiThemeInteractionRequest.Raise(() =>
				{
					Tracer.TraceInformation("User confirmed restart GUI for UI theme change.");
					var productController = _productControllerFactory();
					if (!productController.RestartGui(new List<string>()))
					{
						Tracer.TraceInformation("Failed to restart GUI in order to apply new UI theme.");
						FailedChangeUiThemeInteractionRequest.Raise();
					}
				});
			}
		}

		private UiThemeModeType GetInitialThemeModeType()
		{
			var source = _uiThemeManager.Source;
			// With no theme source, the mode starts as OS; otherwise it is the current theme
			// converted to a mode.
			if (source == ThemeSource.None)
			{
				return UiThemeModeType.OS;
			}

			return _uiThemeManager.Theme.Cast();
		}

		private void SaveUiThemeInRegistry(UiThemeModeType uiThemeMode)
		{
			Tracer.TraceInformation($"Saving new UI theme {uiThemeMode} in registry");

			// OS mode clears the stored user theme; every other mode is converted to a theme and
			// stored.
			if (uiThemeMode == UiThemeModeType.OS)
			{
				_uiThemeManager.ResetUserTheme();
			}
			else
			{
				_uiThemeManager.SetUserTheme(uiThemeMode.Cast().Value);
			}
		}
	}
}
