/*
 * Common base for setup page view models that validates its dependencies and snapshots the page
 * model from the provider into a private dictionary. Subclasses read values from that dictionary
 * and report user actions through SubmitAction, which pairs the action with the page's own name.
 * Both the callback and the provider must be non-null.
 */
namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.Common
{
    using System.Collections.Generic;
    using NorveVia.Setup.UI.Services;
    using NorveVia.UI.Core.Log;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.UiKit.Navigation;

    public abstract class BaseWpfPageViewModel : NavigatableViewModel
    {
        protected BaseWpfPageViewModel(IActionCallback callback, IWpfPageModelProvider modelProvider)
            : base(CoreTraceComponents.UI)
        {
            Guard.ArgumentIsNotNull(callback, null, nameof(callback));
            Guard.ArgumentIsNotNull(modelProvider, null, nameof(modelProvider));

            ActionCallback = callback;
            // The provider's entries are copied into a new dictionary, so adding or removing keys
            // on either side later does not affect the other; the values themselves are shared.
            PageModel = new Dictionary<WpfModelDataId, object>(modelProvider.GetWpfPageModel());
        }

        protected Dictionary<WpfModelDataId, object> PageModel { get; private set; }

        protected IActionCallback ActionCallback { get; private set; }

        /// <summary>
        /// Tolerant lookup: returns null, or the type's default, when the key is absent, unlike the
        /// indexer, which throws.
        /// </summary>
        protected object GetModelData(WpfModelDataId dataId)
        {
            PageModel.TryGetValue(dataId, out var value);
            return value;
        }

        protected void SubmitAction(string action)
        {
            // Every action is tagged with the PageName entry, so a page model without that key
            // makes each command throw when it runs.
            ActionCallback.SubmitAction((string)PageModel[WpfModelDataId.PageName], action);
        }
    }
}
