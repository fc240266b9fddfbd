// Moved unchanged out of NorveVia.Platform.NativeInterop.Eka.Bl.cs (left out: its other types stand twice).
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Reads and sets the acceptance state of the smart protection agreement.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 890629776u)]
    public interface ISmartProtectionAgreementStateProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean IsAccepted();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean ShouldAcceptForForceDisabledSetting();

        /// <summary>
        /// Both the argument and the result are marshalled as a single byte, so the one-byte bool
        /// rule applies on both sides.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean SetAccepted([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean isAccepted);
    }
}
