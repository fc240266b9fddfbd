/*
 * Supplies the standalone product factory for products shown under the account page. It passes
 * typeof(AccountPage) to the base factory as the parent view type, together with the three
 * delegates that build the Zalsalio, VPN and WhoCalls product view models from a Type.
 */
using System;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Licensing.View;
using NorveVia.UI.Common.Services.Purchase;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories.StandaloneProduct
{
    public sealed class AccountStandaloneProductFactory : BaseStandaloneProductFactory
    {
        /// <summary>
        /// Each delegate takes the parent view type, which the base class receives here as
        /// AccountPage.
        /// </summary>
        public AccountStandaloneProductFactory([NotNull] Func<Type, ZalsalioStandaloneProductViewModel> zalsalioStandaloneProductViewModel,
                                               [NotNull] Func<Type, VpnStandaloneProductViewModel> vpnStandaloneProductViewModel,
                                               [NotNull] Func<Type, WhoCallsStandaloneProductViewModel> wcsStandaloneProductViewModel)
            : base(typeof(AccountPage), zalsalioStandaloneProductViewModel, vpnStandaloneProductViewModel, wcsStandaloneProductViewModel)
        {
        }
    }
}
