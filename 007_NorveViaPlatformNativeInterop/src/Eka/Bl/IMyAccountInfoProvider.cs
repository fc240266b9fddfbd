using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Represents interface to get and set MyAccount login.
    /// </summary>
    [Interface(Id = 120488227)]
    public interface IMyAccountInfoProvider : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Allows to get MyAccount registered login.
        /// </summary>
        /// <param name="login">Registered login to the MyAccount.</param>
        /// <returns>true on success, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetMyAccountLogin(ref string login);

        /// <summary>
        /// Allows to set MyAccount registered login.
        /// </summary>
        /// <param name="login">New MyAccount login to register.</param>
        /// <returns>true on success, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetMyAccountLogin(string login);

        /// <summary>
        /// Allows to set MyAccount registered login only if the exists login not setted.
        /// </summary>
        /// <returns>true if action executed successfully, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetMyAccountLoginIfINotExist(string login);
    }
}
