/*
 * Navigates and prunes Prism regions by view type, turning each type into the name the region's
 * journal works with. A type marked with ReplaceableViewAttribute is addressed through the closed
 * IViewReplacer<T> interface instead of its own name, optionally escaped by ClassNameEscapeHelper.
 * Every journal operation casts region.NavigationService.Journal to the custom
 * RegionNavigationJournal, so these helpers throw InvalidCastException on regions that use any
 * other journal type.
 */
using System;
using System.Linq;

using NorveVia.UI.Core;
using NorveVia.UI.Core.Wpf.ViewReplacement;
using NorveVia.UI.Framework.Guards;

using Prism.Regions;

using RegionNavigationJournal = NorveVia.UI.Common.Navigation.RegionNavigationJournal;

namespace NorveVia.Pure.RestoreTool.Common.Navigation
{
	public static class RegionExtensions
	{
		public static ViewNavigationResult SmartNavigate<TView>(this IRegion region) where TView : System.Windows.FrameworkElement
		{
			return SmartNavigate(region, typeof(TView));
		}

		public static ViewNavigationResult SmartNavigate(this IRegion region, Type viewType)
		{
			return SmartNavigate(region, viewType, null);
		}

		public static ViewNavigationResult SmartNavigate<TView>(this IRegion region, string parameters) where TView : System.Windows.FrameworkElement
		{
			return SmartNavigate(region, typeof(TView), parameters);
		}

		public static ViewNavigationResult SmartNavigate(this IRegion region, Type viewType, string parameters)
		{
			string viewName = GetWrappedViewFullName(viewType, true);

			// Parameters are trimmed and concatenated directly onto the view name with no
			// separator added, so they must carry their own. Null parameters leave just the view
			// name.
			return region.SmartNavigate(viewName + parameters?.Trim());
		}

		public static void RemoveFromJournal<TView>(this IRegion region) where TView : System.Windows.FrameworkElement
		{
			((RegionNavigationJournal)region.NavigationService.Journal).RemoveViewFromHistory(GetWrappedViewFullName<TView>(true));
		}

		/// <summary>
		/// Removes the view from history and from views of region.
		/// </summary>
		public static void RemoveView<TView>(this IRegion region) where TView : System.Windows.FrameworkElement
		{
			string viewFullName = GetWrappedViewFullName<TView>(true);

			((RegionNavigationJournal)region.NavigationService.Journal).RemovePage(GetWrappedViewFullName<TView>(true));

			// Only the first region view of type TView is removed. The journal page is removed
			// whether or not such a view exists.
			var viewToRemove = region.Views.OfType<TView>().FirstOrDefault();
			if (viewToRemove != null)
			{
				region.Remove(viewToRemove);
			}
		}

		#region Private

		private static ViewNavigationResult SmartNavigate(this IRegion region, string viewName)
		{
			var uri = new Uri(viewName, UriKind.Relative);
			var result = ((RegionNavigationJournal)region.NavigationService.Journal).SmartNavigate(uri);
			// The journal's result is repackaged as a ViewNavigationResult carrying the full
			// target URI and whether the active page changed.
			return new ViewNavigationResult(result.TargetUriFull, result.IsActivePageChanged);
		}

		/// <summary>
		///  Traces the navigation stack from the tail, as it is represented by the current active view in the UI.
		///  Notice that this does not reflect all the journal contents
		/// </summary>
		public static void TraceNavigationStack(this IRegion region)
		{
			((RegionNavigationJournal)region.NavigationService.Journal).TraceNavigationStack();
		}

		public static string GetWrappedViewFullName<TView>(bool escaped = false)
		{
			return GetWrappedViewFullName(typeof(TView), escaped);
		}

		public static Type GetWrapperInterfaceOrViewType(object view)
		{
			var type = view.GetType();
			// GetInterface searches by the open generic's simple name, IViewReplacer`1, so a
			// closed IViewReplacer<> implemented by the view is found. When there is none, the
			// concrete type is returned.
			var interf = type.GetInterface(typeof(IViewReplacer<>).Name);

			return interf ?? type;
		}

		public static string GetWrappedViewFullName(Type viewType, bool escaped = false)
		{
			Guard.ArgumentIsNotNull(viewType);

			string name = viewType.FullName;

			if (viewType.IsDefined(typeof(ReplaceableViewAttribute), false))
			{
				var interf = typeof(IViewReplacer<>).MakeGenericType(viewType);
				name = escaped ? ClassNameEscapeHelper.GetEscapedName(interf) : interf.FullName;
			}

			return name;
		}

		#endregion
	}
}
