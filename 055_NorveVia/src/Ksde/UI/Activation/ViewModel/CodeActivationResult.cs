namespace NorveVia.Ksde.UI.Activation.ViewModel
{
	/// <summary>
	/// The member order fixes the underlying integer values, so new results go at the end and
	/// existing members are never reordered.
	/// </summary>
	public enum CodeActivationResult
	{
		ActivationCodeIsAlreadyRegistered,
		ActivationCodeBlocked,
		LicenseExpired,
		LicenseIsTrialOrFree,
		LicenseNotFound,
		ActivationCodeIsInvalidFormat, //we keep original order for compatibility with ksde.gui
		LicenseIsNotSuitableForOnlineService,
		NoSlotsForOnlineService,
		MaximumLicensesAmountReached,
		ConnectionProblem,
		Unknown,
		Success,
		LicenseUsedByAnotherUser,
		AccountBasedLicenseNotAllowedForAnonymousUse,
		// The name the dashboard reads for an activation the user cancelled: next free value.
		Cancelled,
	}
}
