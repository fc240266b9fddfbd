/*
 * Reads the product version and hotfix from a ProductVersionProvider once, in the constructor, and
 * exposes them as values that do not change afterwards.
 */
using NorveVia.Ksde.UI.Services;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.About.ViewModel
{
	public sealed class AboutViewModel : BaseViewModel
	{
		public string ProductHotfix { get; } = string.Empty;

		public AboutViewModel(ProductVersionProvider productVersionProvider)
		{
			ProductVersion = productVersionProvider.GetProductVersion();
			ProductHotfix = productVersionProvider.GetProductHotfix();
			// A hotfix that is null, empty or only whitespace makes this false, so the view can
			// hide the hotfix line.
			IsAnyProductHotfix = !string.IsNullOrWhiteSpace(ProductHotfix);
		}

		public string ProductVersion { get; private set; }

		public bool IsAnyProductHotfix { get; private set; }
	}
}
