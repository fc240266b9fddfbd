/*
 * Immutable confirmation object carrying a promo request type, a promotable tier, a free-tier flag
 * and an account, all set once through the constructor.
 */
using NorveVia.UI.Core.Services.PromotableTierProviders;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel.Free
{
	public sealed class PromoRequest : ConfirmationObject
	{
		public PromoRequest(PromoRequestType promoRequestType,
			PromotableTier promotableTier,
			bool isFreeTier, string account)
		{
			PromoRequestType = promoRequestType;
			IsFreeTier = isFreeTier;
			Account = account;
			PromotableTier = promotableTier;
		}

		public PromoRequestType PromoRequestType { get; }

		public PromotableTier PromotableTier { get; }

		public bool IsFreeTier { get; }

		public string Account { get; }
	}
}
