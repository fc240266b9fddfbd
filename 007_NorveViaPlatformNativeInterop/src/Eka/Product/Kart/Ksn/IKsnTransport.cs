/*
 * Interop contract with one call that takes a SafeBankingFeedback.FeedbackInfo and answers whether
 * the send succeeded.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Ksn
{
	using global::NorveVia.Platform.NativeInterop.Details;

	[Interface(Id = 3510505090)]
	public interface IKsnTransport : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		/// <summary>
		/// U1 marshals the result as a single byte, so it matches a one-byte bool.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		bool SendFeedback(global::NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.SafeBankingFeedback.FeedbackInfo feedbackInfo);
	}
}
