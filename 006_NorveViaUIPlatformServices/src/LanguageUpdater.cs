/*
 * Pushes a language and a text direction to every open WPF window of the application, and to the
 * views in each window's Prism regions. UpdateApplicationLanguage sets the flow direction from the
 * culture first, then the language. ReloadLanguage reapplies each window's current language and
 * then forces a layout pass. Both walk Application.Current.Windows, so they need a running
 * Application and must run on its UI thread.
 */
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.UiKit.Localization;
using Prism.Regions;

#pragma warning disable KL1001
public static class LanguageUpdater
{
	public static void UpdateApplicationLanguage(XmlLanguage? newLanguage, CultureInfo cultureForFlowDirection)
	{
		foreach (Window window in Application.Current.Windows.OfType<Window>())
		{
			UpdateWindowFlowDirection(window, cultureForFlowDirection);
			UpdateWindowLanguage(window, newLanguage);
		}
	}

	public static void ReloadLanguage()
	{
		foreach (Window window in Application.Current.Windows.OfType<Window>())
		{
			UpdateWindowLanguage(window, window.Language);
			window.UpdateLayout();
		}
	}

	private static void UpdateWindowLanguage(Window window, XmlLanguage? newLanguage)
	{
		UpdateElementLanguage(window, newLanguage);

		IRegionManager? regionManager = RegionManager.GetRegionManager(window);
		if (regionManager is not null)
		{
			UpdateRegionManagerLanguage(regionManager, newLanguage);
		}
	}

	private static void UpdateRegionManagerLanguage(IRegionManager regionManager, XmlLanguage? language)
	{
		// Only SingleActiveRegion regions are visited, and only views that are FrameworkElement
		// get the language; other regions and views keep theirs.
		foreach (SingleActiveRegion region in regionManager.Regions.OfType<SingleActiveRegion>())
		{
			foreach (object viewObject in region.Views)
			{
				if (viewObject is FrameworkElement frameworkElement)
				{
					UpdateElementLanguage(frameworkElement, language);
				}
			}
		}
	}

	private static void UpdateElementLanguage(FrameworkElement element, XmlLanguage? newLanguage)
	{
		// The solution to reload the language is not mine, so I do not know exactly why it helps.
		// Perhaps this solution is not ideal.
		// Source: https://stackoverflow.com/questions/2373265/wpf-how-to-change-the-tooltips-language-programmatically
		element.Language = LocalizationCultureInfo.InvariantXmlLanguage;
		// WPF ignores a set that keeps the same value, so passing through the invariant language
		// first makes this a real change even when newLanguage equals the current one, which is
		// exactly what ReloadLanguage does.
		element.Language = newLanguage;
	}

	private static void UpdateWindowFlowDirection(Window window, CultureInfo cultureInfo)
	{
		// Example: an Arabic culture reports IsRightToLeft as true and flips the window to
		// RightToLeft, while any left-to-right culture resets it.
		window.FlowDirection = cultureInfo.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
	}
}
#pragma warning restore KL1001
