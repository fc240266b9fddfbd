namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu
{
	/// <summary>
	/// uint backing keeps the values aligned with native code, so do not reorder these members.
	/// </summary>
	public enum AgreementType : uint
	{
		Eula,

		PrivacyPolicy,

		SupplementalStatement,

		MarketingStatement,

		// The agreements the service's SMU requests name beside the four above (next values; no file gives
		// the native ones).
		PreviewPrivacy = 4,

		Gdpr = 5,

		Kldb = 6
	}
}
