/*
 * Exposes the theme the UI started with and restarts the GUI when the theme manager reports a
 * theme change. The constructor records the startup theme once and subscribes to ThemeChanged.
 * When a restart is needed, the handler builds the visible-views and product controllers through
 * their factories. It chooses a visible restart if the main window is shown and a silent one
 * otherwise.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using NorveVia.UI.Common.Ioc;
using NorveVia.UI.Core.Navigation;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Theme;
using NorveVia.Ksde.UI.Log;

namespace NorveVia.Ksde.UI.Services.UiTheme
{
	[Export(typeof(ICurrentUiThemeProvider))]
	[Export(typeof(CurrentUiThemeManager))]
	public class CurrentUiThemeManager : ICurrentUiThemeProvider
	{
		private static readonly ComponentTracer _tracer = ComponentTracer.Get(TraceComponents.ThemeManager);

		private readonly Func<IProductController> _productControllerFactory;
		private readonly Func<IVisibleViewsController> _visibleViewsControllerFactory;
		private readonly IThemeManager _themeManager;

		public CurrentUiThemeManager([NotNull]IThemeManager themeManager, [NotNull]Func<IVisibleViewsController> visibleViewsControllerFactory, [NotNull]Func<IProductController> productControllerFactory)
		{
			Guard.ArgumentIsNotNull(themeManager, "themeManager");
			Guard.ArgumentIsNotNull(visibleViewsControllerFactory, "visibleViewsControllerFactory");
			Guard.ArgumentIsNotNull(productControllerFactory, "productControllerFactory");

			_themeManager = themeManager;
			_visibleViewsControllerFactory = visibleViewsControllerFactory;
			_productControllerFactory = productControllerFactory;

			CurrentUiTheme = themeManager.Theme.Cast();
			_tracer.TraceInformation("Setting ThemeChanged event handler");
			_themeManager.ThemeChanged += OnThemeChanged;
			_tracer.TraceInformation($"UI starts with {CurrentUiTheme} theme");
		}

		/// <summary>
		/// Set only in the constructor, so it keeps the startup theme even after a change, unlike
		/// GetUiThemeLocalizationFolderName, which reads the manager's live theme.
		/// </summary>
		public ProductUiTheme CurrentUiTheme { get; }

		public string GetUiThemeLocalizationFolderName()
		{
			// For example, a theme value named Dark yields the folder name dark.
			return _themeManager.Theme.ToString().ToLowerInvariant();
		}

		private void OnThemeChanged(IThemeManager sender, NorveVia.UI.Framework.UiKit.Theme.ThemeChangedEventArgs e)
		{
			if(sender.Source == ThemeSource.TrayIconColorScheme)
			{
				// NOTE: We call OnThemeChanged as SystemThemeChanged handler inside initialization of ThemeManager, on that time it's Source not setted. Skip it
				return;
			}

			_tracer.TraceInformation($"Change system UI theme detected to {e.NewTheme}. Trying to restart GUI.");
			// Unsubscribing before the restart means later change events on this manager trigger
			// no second restart from this instance.
			_themeManager.ThemeChanged -= OnThemeChanged;
			var gui = _visibleViewsControllerFactory();
			var productController = _productControllerFactory();
			if (gui.IsMainWindowVisible)
			{
				productController.RestartGui(new List<string>());
			}
			else
			{
				productController.SilentlyRestartGui();
			}
		}
	}
}
