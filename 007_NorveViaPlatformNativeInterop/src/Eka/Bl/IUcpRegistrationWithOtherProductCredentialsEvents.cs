// Moved unchanged out of 054's left-out NorveVia.Platform.NativeInterop.Eka.Bl.cs (a twin file), for the
// UcpRegistrationWithOtherProductCredentialsEvents sink that implements it.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Signals that registration with another product's credentials has become available.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2579899487u)]
    public interface IUcpRegistrationWithOtherProductCredentialsEvents : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean OnUcpRegistrationWithOtherProductCredentialsAvailable(global::System.String accountId);
    }
}
