// Stand-in for the Zalsalio UI host (absent): the online-account, vault and navigation services the host hands
// to 052's online-account settings, declared with the members 052 calls.
using System;
using NorveVia.Platform.NativeInterop.Eka.Zalsalio.Bl;

namespace NorveVia.Zalsalio.UI.Ucp.Services
{
    /// <summary>
    /// The online account the product is signed in to.
    /// </summary>
    public interface IUcpManager
    {
        string Login { get; }

        event EventHandler LoginChanged;

        void SignOut();
    }

    /// <summary>
    /// The user's registration on the online account portal.
    /// </summary>
    public interface IRegistrationInfoProvider
    {
        RegistrationStatus RegistrationStatus { get; }

        /// <summary>
        /// Raised with the old and the new status.
        /// </summary>
        event Action<RegistrationStatus, RegistrationStatus> RegistrationStatusChanged;
    }
}

namespace NorveVia.Zalsalio.UI.Services
{
    /// <summary>
    /// The password vault.
    /// </summary>
    public interface IDatabaseManager
    {
        void Lock();
    }

    /// <summary>
    /// Closes the bar that leads back to the What's New page.
    /// </summary>
    public interface ICloseReturnToWhatsNew
    {
        void CloseReturnToWhatsNewBarIfNeeded();
    }
}

namespace NorveVia.Zalsalio.UI.Navigation
{
    /// <summary>
    /// Shows the password manager's windows.
    /// </summary>
    public interface IPasswordManagerViewLauncher
    {
        void ShowUcpConnection(bool showDialog);
    }
}
