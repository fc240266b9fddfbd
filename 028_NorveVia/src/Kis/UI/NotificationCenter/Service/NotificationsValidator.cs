/*
 * Decides whether a notification center entry has enough data to be shown, with rules chosen by
 * NotificationId. Two types need their customized data plus specific allowed actions. Every other
 * type passes unless data is present with an empty ContentId. The URL validator is built once from
 * the injected factory and reused for each check.
 */
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

using System;
using System.Linq;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

namespace NorveVia.Kis.UI.NotificationCenter.Service
{
    public sealed class NotificationsValidator
    {
        public NotificationsValidator(IAliasExecuter aliasExecuter, ValidatorsFactory validatorsFactory)
        {
            this._aliasExecuter = Guard.EnsureArgumentIsNotNull(aliasExecuter, null, "aliasExecuter");
            this._urlValidator = Guard.EnsureArgumentIsNotNull(validatorsFactory, null, "validatorsFactory").Url();
        }

        public bool IsNotificationValid(Notification notification)
        {
            switch (notification.NotificationId)
            {
                case NotificationId.BlockedByVictimNotificationId:
                    // Passes only when customized data exists, ContentId is non-empty, Title and
                    // ButtonName are not blank, and both unblock actions are allowed. The final
                    // Lift then maps the data to its ButtonUri, which becomes null when URL
                    // validation returns anything other than Ok.
                    return 
                        notification.TryGetCustomizedData()
                            .If(data => data.ContentId != Guid.Empty)
                            .If(data => !String.IsNullOrWhiteSpace(data.Title))
                            .If(data => !String.IsNullOrWhiteSpace(data.ButtonName))
                            .If(data => 
                                   new[] { ActionId.UnblockProcessActionId, ActionId.UnblockObjectActionId }
                                       .All(id => notification.AllowedActions.Contains(id)))
                            .Lift(data =>
                                    data.ButtonUri
                                        .If(url => this._urlValidator.Validate(url) == UrlValidationError.Ok)
                                        .UnwrapOrCreate(() => null))
                            .HasValue;
                case NotificationId.NetworkAntiVirusFailureNotificationId:
                    // Needs a non-empty ContentId and the ShowToDiscoverInfoActionId action. No
                    // text fields or URL are checked for this type.
                    return 
                        notification.TryGetCustomizedData()
                            .If(data => data.ContentId != Guid.Empty)
                            .If(data => notification.AllowedActions.Contains(ActionId.ShowToDiscoverInfoActionId))
                            .HasValue;
                default:
                    // Missing customized data gives null from LiftToNullable and so counts as
                    // valid. Present data is valid only with a non-empty ContentId.
                    return (notification.TryGetCustomizedData().LiftToNullable(data => data.ContentId != Guid.Empty)).GetValueOrDefault(true);
            }
        }

        private readonly IAliasExecuter _aliasExecuter;
        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;
    }
}
