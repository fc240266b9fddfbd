namespace NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting
{
	// Bl/ErrorReporting : ErrorReportingService

	internal unsafe class ErrorReportingServiceProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IErrorReportingService
	{
		/// <summary>
		/// Thin proxy; all behaviour comes from BaseProxy and its native object.
		/// </summary>
		internal ErrorReportingServiceProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
		{
		}
	}
}
