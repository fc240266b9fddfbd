/*
 * Dialog model that holds required text content and passes its callback to the base confirmation
 * object.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System;

namespace NorveVia.Kis.UI.Settings.ViewModel.Additional.Update
{
    public sealed class KdoAgreementDialogViewModel : ConfirmationObject
    {
        public KdoAgreementDialogViewModel(string content, Action onAccepted) : base(onAccepted, null)
        {
            // A null content throws through the guard.
            Content = Guard.EnsureArgumentIsNotNull(content, null, nameof(content));
        }

        public string Content { get; }
    }
}
