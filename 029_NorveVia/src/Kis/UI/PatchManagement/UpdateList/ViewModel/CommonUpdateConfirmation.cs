/*
 * Holds the third-party update list item that a user confirmation is about, and rejects a null
 * item at construction.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.PatchManagement.UpdateList.ViewModel
{
    public class CommonUpdateConfirmation : ConfirmationObject
    {
        public CommonUpdateConfirmation(ThirdPartyUpdateListItemViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            ViewModel = viewModel;
        }

        public ThirdPartyUpdateListItemViewModel ViewModel { get; private set; }
    }
}
