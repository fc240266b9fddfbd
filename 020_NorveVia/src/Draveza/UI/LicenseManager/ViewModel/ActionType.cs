using GalaSoft.MvvmLight;

namespace NorveVia.Kis.UI.LicenseManager.ViewModel
{
	/// <summary>
	/// Determines the type of action for each license item button.
	/// </summary>
	public enum ActionType
	{
        /// <summary>
        /// Numbered implicitly from 0. Add new members at the end so saved or mapped values keep
        /// their meaning.
        /// </summary>
        IpmWithBasket,
        IpmWithoutBasket,
        Buy,
		Renew,
		Upgrade,
		InputCode,
		AddCodeToMyK,
		UpdateBases,
		UpdateBlacklist,
		Support,
		ProviderWeb,
		ActivateNewCode,
		ReplaceLicense,
        ExtendProtection,
        ActivateFreeLicense,
        RenewFreeLicense,
        UpdateSubscriptionStatus,
		DeleteActiveLicense
	}
}
