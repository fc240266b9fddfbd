/*
 * Reports as a one-byte bool whether interactive trial auto-activation is required, and hands back
 * a decrypted code through the ref string argument.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x2c5b63a2)]
    public interface ITrialPreinstalledCodeActivation : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool IsInteractiveTrialAutoActivationRequired(ref string decryptedCode);
    }
}
