using System;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.MainWindow.Services
{
	/// <summary>
	/// Describes possible visual states of the main window of the product.
	/// </summary>
	[Flags]
	public enum MainWindowVisualState
	{
		/// <summary>
		/// None of header and footer of the main window should be visible.
		/// </summary>
		VisibleNone = 0,

		/// <summary>
		/// Only the footer of the main window should be visible.
		/// </summary>
		VisibleFooter = 1,

		/// <summary>
		/// Only the header of the main window should be visible.
		/// </summary>
		VisibleHeader = 2,

		/// <summary>
		/// Both header and side menu of the main window should be visible.
		/// </summary>
		VisibleBoth = 3,

        /// <summary>
		/// Both header and side menu of the main window should be visible and the main menu item is Settings.
		/// </summary>
		SettingsFooter = 7,

		// Named by the activation wizard, tile, dialog and protection settings pages; not pinned by the
		// code: each takes the next free bit, with the header and footer bits its page shows.

		/// <summary>
		/// An activation flow: neither header nor footer is visible.
		/// </summary>
		ActivationFlow = 8,

		/// <summary>
		/// A dialog page: neither header nor footer is visible.
		/// </summary>
		Dialog = 16,

		/// <summary>
		/// Both header and side menu are visible and the main menu item is Protection.
		/// </summary>
		Protection = VisibleBoth | 32,

		/// <summary>
		/// Both header and side menu are visible around an active tile page.
		/// </summary>
		ActiveTile = VisibleBoth | 64,

		/// <summary>
		/// Both header and side menu are visible around a settings page that is not shown modally.
		/// </summary>
		UnmodalSettings = VisibleBoth | 128,

		/// <summary>
		/// The migration page: neither header nor footer is visible.
		/// </summary>
		Migrating = 256,

		/// <summary>
		/// The main window is hidden (the beta end-of-life page); not pinned by the code: the next free bit.
		/// </summary>
		Hidden = 512,

		/// <summary>
		/// The page opens as a popup (the free-tier activation wizard); not pinned by the code: the next free bit.
		/// </summary>
		Popup = 1024,

		/// <summary>
		/// A constrained page: the main window container offers no back navigation in it; not pinned by the
		/// code: the next free bit.
		/// </summary>
		Constrained = 2048,

		/// <summary>
		/// Both header and side menu are visible around a protection component's settings page that shows no
		/// licence state (the KES Bad USB and behaviour detection pages); not pinned by the code: the next free bit.
		/// </summary>
		ProtectionControlsPageNoLicense = VisibleBoth | 4096,

		/// <summary>
		/// Both header and side menu are visible around a two-column settings page (the KES device
		/// control page); not pinned by the code: the next free bit.
		/// </summary>
		TwoColumnLayout = VisibleBoth | 8192,

		// Used by the Kes anticryptor settings page; no value is given, so it takes the next free bit.
		ContextMenu = 16384,

		// Used by the Kes remediation engine and adaptive anomalies control settings pages; no value is
		// given, so each takes the next free bit.
		ImportantPage = 32768,

		OnlyContent = 65536,

		// Used by the Kes KSN settings page; no value is given, so it takes the next free bit.
		DisableForModal = 131072,

		// Used by the safe money settings page; no value is given, so it takes the next free bit.
		SettingsOrAlert_SafeMoney = 262144,

		// Used by the uninstall survey page; no value is given, so it takes the next free bit.
		SubMenu = 524288,

		// Used by the support tools page; no value is given, so it takes the next free bit.
		StandardLayoutWithNavigationPanel = 1048576,
		// Used by the sales pitches page; no value is given, so it takes the next free bit.
		Maximized = 2097152,

		// Used by the Kart promo page; no value is given, so it takes the next free bit.
		Promo = 4194304,

		// Used by the Kart scan page; no value is given, so it takes the next free bit.
		Content = 8388608
	}

	/// <summary>
	/// Implemented by pages that choose how the main window header and footer look while they are
	/// shown.
	/// </summary>
	public interface IMainWindowVisualStateAware
	{
		/// <summary>
		/// Gets the desired visual state of the main window.
		/// </summary>
		MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState();
	}

	/// <summary>
	/// Allows instantaneous changes in visibility of the main window header and footer.
	/// </summary>
	public interface IMainWindowVisualStateUpdateAware
	{
		/// <summary>
		/// Occurs when it is required to instantaneously update the visual state of the main window.
		/// </summary>
		event DataEventHandler<MainWindowVisualStateConfiguration> MainWindowVisualStateUpdateRequested;
	}
}
