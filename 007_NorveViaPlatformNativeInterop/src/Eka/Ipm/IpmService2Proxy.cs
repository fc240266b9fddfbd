namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
	// Ipm : IpmService2

	internal unsafe class IpmService2Proxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IIpmService2
	{
		/// <summary>
		/// Behaviour comes from BaseProxy, which takes the native object and its service locator.
		/// </summary>
		internal IpmService2Proxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
		{
		}
	}
}
