namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
	using global::NorveVia.Platform.NativeInterop.Details;

	/// <summary>
	/// The product's KSN agreement manager (its id is the one the proxy factory gives its proxy): stores the user's
	/// choice for the current agreement, the requests agreement and the statistics agreement each.
	/// </summary>
	[Interface(Id = 2548580751u)]
	public interface IKsnAgreementManager : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		ResultCode SetChoiceCurrentAgreement(bool isRequestsAgreementAccepted, bool isStatisticsAgreementAccepted);
	}
}
