/*
 * Confirmation object that records, when it is created, whether it is for an admin, and exposes
 * that value read-only.
 */
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.WeakSettings.SettingsList.ViewModel
{
    public sealed class IgnoreConfirmation : ConfirmationObject
    {
        public IgnoreConfirmation(bool isAdmin)
        {
            IsAdmin = isAdmin;
        }

        public bool IsAdmin { get; private set; }
    }
}
