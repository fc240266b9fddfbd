namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;

    /// <summary>
    /// Citrix compatibility mode provider.
    /// </summary>
    [Interface(Id = 1707317304)]
    public interface ICitrixCompatibilityModeProvider : UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// Checks whether Citrix compatibility mode is enabled or not.
        /// </summary>
        /// <returns>
        /// True is Citrix compatibility mode is enabled, otherwise - false.
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsCitrixCompatibilityModeEnabled();
    }
}
