/*
 * Routes compromised-account notification payloads to the matching ViewNavigator display call.
 * TryProcess switches on the runtime type of the EKA struct. For the single-account and
 * multiple-account kinds it also switches on the login type, so one notification class fans out to
 * an email, phone or bank-card view. A true result means a view was requested. Unknown payloads or
 * login types return false. The tag and IPM content arguments are never read, and revocation is
 * not handled.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;

namespace NorveVia.Kis.UI.CompromisedAccounts.Notifications.Service
{
    public sealed class CompromisedAccountsNotificationHandler: IUiNotificationContentHandler
    {
        /// <summary>
        /// Sole dependency, checked by the guard and set once in the constructor.
        /// </summary>
        private readonly ViewNavigator _viewNavigator;

        public CompromisedAccountsNotificationHandler(ViewNavigator viewNavigator)
        {
            Guard.ArgumentIsNotNull(viewNavigator);
            _viewNavigator = viewNavigator;
        }

        /// <summary>
        /// The cases are type patterns tested in order, so data of none of these types, including
        /// null, falls through to the default branch.
        /// </summary>
        public bool TryProcess(string tag, EkaStruct data, IUnknownInterface ipmContent)
        {
            switch (data)
            {
                case UserAccountCompromisedOnMultipleSitesNotification notification:
                {
                    // The login value is guarded before dispatch. The guard runs even when the
                    // login type turns out to be unsupported.
                    Guard.ArgumentIsNotNullOrEmpty(notification.Login.LoginProperty);
                    switch (notification.Login.LoginType)
                    {
                        case UserLoginType.UltUserLoginTypeEmail:
                            _viewNavigator.ShowEmailBreachesFoundNotification(notification);
                            return true;
                        case UserLoginType.UltUserLoginTypePhone:
                            _viewNavigator.ShowPhoneBreachesFoundNotification(notification);
                            return true;
                        case UserLoginType.UltUserLoginTypeBankCard:
                            _viewNavigator.ShowBankCardBreachesFoundNotification(notification);
                            return true;
                        // Any login type other than email, phone or bank card leaves the
                        // notification unhandled and returns false without navigating.
                        default:
                            return false;
                    }

                }
                case UserAccountCompromisedOnOneSiteNotification notification:
                {
                    Guard.ArgumentIsNotNullOrEmpty(notification.Login.LoginProperty);
                    switch (notification.Login.LoginType)
                    {
                        case UserLoginType.UltUserLoginTypeEmail:
                            _viewNavigator.ShowEmailSingleBreachFoundNotification(notification);
                            return true;
                        case UserLoginType.UltUserLoginTypePhone:
                            _viewNavigator.ShowPhoneSingleBreachFoundNotification(notification);
                            return true;
                        case UserLoginType.UltUserLoginTypeBankCard:
                            _viewNavigator.ShowBankCardSingleBreachFoundNotification(notification);
                            return true;
                        default:
                            return false;
                    }

                }
                // Here the login type comes from the notification's AccountsType rather than from
                // a Login, and no login value is checked.
                case MultipleUserAccountsCompromisedNotification notification:
                {
                    switch (notification.AccountsType)
                    {
                        case UserLoginType.UltUserLoginTypeEmail:
                            _viewNavigator.ShowMultipleUserEmailsCompromisedNotification(notification);
                            return true;
                        case UserLoginType.UltUserLoginTypePhone:
                            _viewNavigator.ShowMultipleUserPhonesCompromisedNotification(notification);
                            return true;
                        case UserLoginType.UltUserLoginTypeBankCard:
                            _viewNavigator.ShowMultipleBankCardsCompromisedNotification(notification);
                            return true;
                        default:
                            return false;
                    }
                }
                // These kinds each have one view regardless of login type, so they return true
                // whenever matched.
                case MultipleUserAccountsCompromisedOnOneSiteNotification notification:
                    _viewNavigator.ShowMultipleUserAccountsCompromisedOnOneSiteNotification(notification);
                    return true;
                case MultipleUserAccountsCompromisedOnMultipleSitesNotification notification:
                    _viewNavigator.ShowMultipleUserAccountsCompromisedOnMultipleSitesNotification(notification);
                    return true;
                case UserAccountCompromisedPromoNotification notification:
                    _viewNavigator.ShowUserAccountCompromisedPromoNotification(notification);
                    return true;
                case NoBreachesDetectedNotification notification:
                    _viewNavigator.ShowNoBreachFoundNotification(notification);
                    return true;
                // Unrecognized payload types and null data are reported as not processed.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Revocation by tag is not supported: every call returns false and nothing is withdrawn.
        /// </summary>
        public bool TryRevoke(string tag) => false;
    }
}
