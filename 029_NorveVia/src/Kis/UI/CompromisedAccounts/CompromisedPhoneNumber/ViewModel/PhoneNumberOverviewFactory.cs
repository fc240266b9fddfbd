using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    /// <summary>
    /// Wraps an injected delegate, as the bank card overview factory does, so callers can build an
    /// overview tied to a given list controller.
    /// </summary>
    public sealed class PhoneNumberOverviewFactory
    {
        private readonly Func<DetectedCompromisedAccountData, IPhoneNumberOverviewListController, PhoneNumberOverview> _factory;

        public PhoneNumberOverviewFactory(Func<DetectedCompromisedAccountData, IPhoneNumberOverviewListController, PhoneNumberOverview> factory)
        {
            _factory = Guard.EnsureArgumentIsNotNull(factory, nameof(factory));
        }

        public PhoneNumberOverview CreatePhoneNumber(DetectedCompromisedAccountData accountData, IPhoneNumberOverviewListController controller)
        {
            return _factory(accountData, controller);
        }
    }
}
