/*
 * Declares password checks for the secure desktop. It has two parameterless session-verification
 * members, a password check taking a SecureString and a one-byte bool flag, and a hash call on a
 * SecureString that returns a string.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using System.Runtime.InteropServices;
using System.Security;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.SecureDesktop
{
    [Interface(
        Id = 2336093746u
    )]
    public interface IPasswordKeeper : IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsVerifiedForSession();

        void ResetVerifiedForSession();

        [return: MarshalAs(UnmanagedType.U1)]
        bool CheckPassword(
            SecureString password,
            [MarshalAs(UnmanagedType.U1)] bool rememberForSession);

        string CalculateHash(
            SecureString password);
    }
}
