/*
 * A confirmation request object that passes the caller's confirm callback to the
 * ConfirmationObject base, with null as the second argument, and carries the UiEventStatistics
 * attribute.
 */
#nullable disable
using System;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.UserProfile.ViewModel
{
    [UiEventStatistics]
    public sealed class UserProfileDetachFromLicenseConfirmationRequestViewModel : ConfirmationObject
    {
        public UserProfileDetachFromLicenseConfirmationRequestViewModel(Action onConfirmCommand) : base(
            onConfirmCommand, null)
        {
        }
    }
}
