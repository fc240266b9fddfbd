using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Sets and reads the product icon and a legacy activated flag kept for backward compatibility.
    /// </summary>
    [Interface(Id = 1958181139)]
    public interface IProductIconControl : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetProductIcon(ProductIcon productIcon);
        /// <summary>
        /// productIcon is filled only when true is returned.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetProductIcon(ref ProductIcon productIcon);

        /// <summary>
        /// Sets icon activation state for ani backward compatibility.
        /// </summary>
        /// <param name="isActivated">True if icon activated, otherwise false.</param>
        /// <returns>True if setting was done, otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetLegacyIconState([MarshalAs(UnmanagedType.U1)] bool isActivated);

        /// <summary>
        /// Gets icon activation state for ani backward compatibility.
        /// </summary>
        /// <param name="isActivated">True if icon activated, otherwise false.</param>
        /// <returns>True if setting was done, otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetLegacyIconState(ref bool isActivated);
    }
}
