/*
 * Presents a native protection-score provider as IProtectionScoreProvider via BaseProxy; all three
 * members throw through NativeObjectCall.Absent() and never reach the native object.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore
{
	internal class ProtectionScoreProviderProxy : BaseProxy, IProtectionScoreProvider
	{
		internal unsafe ProtectionScoreProviderProxy(IObject* @object, IServiceLocator* serviceLocator)
			: base(@object, serviceLocator)
		{
		}
        /// <summary>
        /// Throws instead of returning the IList of ProblemCategoryScoreInfo, the same element type
        /// that change events carry.
        /// </summary>
        global::System.Collections.Generic.IList<ProblemCategoryScoreInfo> global::NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.IProtectionScoreProvider.GetSelectedCategoriesInfo() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The category argument is ignored; no feature list is produced for any category.
        /// </summary>
        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.ProductFeature> global::NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.IProtectionScoreProvider.GetFeatures(global::NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.ProblemCategory @category) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Throws, so the bool result never reports success or failure, and the given categories
        /// are not stored.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.IProtectionScoreProvider.SetSelectedCategories(global::System.Collections.Generic.IList<ProblemCategoryScoreInfo> @selectedCategories) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
