/*
 * Exclusion list page for performance tools applications. It adds no members of its own and only
 * forwards the ignored-product service, icon retriever and back-navigation service to
 * PupExclusionsListViewModel, which does all the work.
 */
using NorveVia.Kis.UI.Services.PotentiallyUnwantedProgram.Products;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Drawing;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Pup
{
	public sealed class PerformanceToolsApplicationsExclusionsListViewModel : PupExclusionsListViewModel
	{
		/// <summary>
		/// Arguments pass to the base constructor unchanged and in the same order.
		/// </summary>
		public PerformanceToolsApplicationsExclusionsListViewModel(PupsIgnoredProductService ignoredProductService, SafeApplicationIconRetrieverWithCache safeApplicationIconRetriever, BackNavigationService backNavigationService) : base(ignoredProductService, safeApplicationIconRetriever, backNavigationService)
		{
		}
	}
}
