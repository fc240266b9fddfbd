/*
 * Small helpers that pull the breach objects out of breach check data and decide, from the product
 * type, whether promotional features should be hidden.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Extensions.Objects;

namespace NorveVia.Kis.UI.CompromisedAccounts.Service
{
    public static class CompromisedAccountsExtensions
    {
        public static List<AccountsBreach> GetAccountsBreachList(this DetectedCompromisedAccountData data)
        {
            return GetAccountsBreachList(data.FoundBreaches);
        }

        public static List<AccountsBreach> GetAccountsBreachList(this IList<BreachReadData> breachReadData)
        {
            // Keeps the input order and returns a new list. An empty input gives an empty list.
            return breachReadData.Select(b => b.Breach).ToList();
        }

        /// <summary>
        /// Whether related functionality should be hidden from users with given product type.
        /// </summary>
        public static bool ShouldHidePromoFunctionality(this ProductType productType)
        {
            // True only for NaviPro and NaviOnly. Every other product type returns false.
            return productType.In(ProductType.NaviPro, ProductType.NaviOnly);
        }
    }
}
