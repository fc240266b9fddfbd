/*
 * Wraps a DocumentSelectorViewModel in an interaction object and returns that same view model as
 * the data context, so the view shown for the interaction binds straight to it.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Zalsalio.UI.B2C.Database.ViewModel.Documents.DocumentSelector
{
    public sealed class DocumentSelectorInteractionObject : InteractionObject
    {
        private readonly DocumentSelectorViewModel _viewModel;
        
        public DocumentSelectorInteractionObject(DocumentSelectorViewModel viewModel)
        {
            _viewModel = Guard.EnsureArgumentIsNotNull(viewModel, nameof(viewModel));
        }

        public override object GetDataContext()
        {
            return _viewModel;
        }
    }
}
