namespace NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting
{
	// Bl/ErrorReporting : BetaFeedbackReportingService

	internal unsafe class BetaFeedbackReportingServiceProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IBetaFeedbackReportingService
	{
		/// <summary>
		/// Thin proxy: it holds the native object and service locator through BaseProxy and adds
		/// nothing.
		/// </summary>
		internal BetaFeedbackReportingServiceProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
		{
		}
	}
}
