namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;

    /// <summary>
    /// Interface provides KSDE facade adapter.
    /// </summary>
    [Interface(Id = 4154935945U)]
    public unsafe interface IKsdeFacadeAdapterProvider : IUnknownInterface
    {
        /// <summary>
        /// Get COM interface for PDM-AV-KSDE facade adapter.
        /// </summary>
        /// <param name="ksdeFacade">Interface pointer.</param>
        /// <returns>Result code. In case of false operation should be retried.</returns>
        ResultCode GetFacade(out IKsdeFacadeAdapter ksdeFacade);
    }
}
