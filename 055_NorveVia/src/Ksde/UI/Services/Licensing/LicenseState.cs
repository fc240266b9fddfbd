namespace NorveVia.Ksde.UI.Services.Licensing
{
	/// <summary>
	/// License states grouped by sales channel, Xsp and Brineno, and by commercial and trial kinds.
	/// Transient comes first as the default value, so states are named rather than ordered, and the
	/// Canceled suffixes line up with ExpiredPeriods. Order must be kept wherever the integer
	/// values are stored.
	/// </summary>
	public enum LicenseState
	{
		Transient,
		FreeLicense,
		DeviceLimitReached,
		DetachedFromLicense,
		XspSubscription,
		XspSubscriptionCanceledNormal,
		XspSubscriptionCanceledLow,
		XspSubscriptionCanceledBelowLow,
		XspSubscriptionCanceledTomorrow,
		XspSubscriptionCanceledToday,
		XspPaused,
		XspExpired,
		XspExpiredCanceled,
		XspDoubleLicense,
		XspGrace,
		XspGraceCanceled,
		BrinenoSubscription,
		BrinenoSubscriptionCanceledNormal,
		BrinenoSubscriptionCanceledLow,
		BrinenoSubscriptionCanceledBelowLow,
		BrinenoSubscriptionCanceledTomorrow,
		BrinenoSubscriptionCanceledToday,
		BrinenoPaused,
		BrinenoExpired,
		BrinenoExpiredCanceled,
		BrinenoGrace,
		BrinenoGraceCanceled,
		CommercialActive,
		CommercialExpiresSoon,
		CommercialExpiresSoon2,
		CommercialTermless,
		CommercialLimited,
		CommercialExpired,
		CommercialGrace,
		ActivationInProgress,
		TrialOptOutCommercialActive,
		TrialOptOutCommercialWarning,
		TrialOptOutCommercialCritical,
		TrialOptOutCommercialGrace,
		TrialOptOutSubscriptionActive,
		TrialOptOutSubscriptionInfo,
		TrialOptOutSubscriptionGrace,
		TrialOptOutCancelled,
		TrialOptOutCancelledExpireSoon,
		TrialOptOutCancelledExpireSoon2,
		TrialOptOutCancelledGrace,
		TrialOptOutCommercialExpired,
		TrialOptOutCancelledExpired,
		TrialOptInInvalidExpiration,
		TrialOptIn,
		TrialOptInExpireSoon,
		TrialOptInExpireSoon2,
		TrialOptInExpired,
		TrialOptInGrace,
		Blocked,
		NoLicense,
		UnsupportedProvider
	}
}
