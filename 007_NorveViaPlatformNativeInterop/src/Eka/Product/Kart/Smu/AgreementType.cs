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

		MarketingStatement
	}
}
