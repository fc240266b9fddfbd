/*
 * Dialog model whose ShouldDelete starts false and turns true only when DeleteCommand runs, so the
 * caller reads it after the dialog closes.
 */
using System.Windows.Input;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Support.ViewModel
{
    public sealed class DeleteFeedbackConfirmation : BaseViewModel
    {
        public bool ShouldDelete { get; private set; }

        public DeleteFeedbackConfirmation()
        {
            DeleteCommand = new DelegateCommand(() => ShouldDelete = true);
        }

        public ICommand DeleteCommand { get; }
    }
}
