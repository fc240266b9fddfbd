namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	// Bl : HostValidator

	internal unsafe class HostValidatorProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IHostValidator
	{
		/// <summary>
		/// Only forwards the native object and locator to BaseProxy.
		/// </summary>
		internal HostValidatorProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
		{
		}
	}
}
