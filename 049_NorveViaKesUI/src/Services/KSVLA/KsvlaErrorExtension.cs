/*
 * Maps native result codes to KsvlaError for the UI: success becomes Ok, two specific KSVLA codes
 * become ServerUnavailable and WrongPassword, and any other code becomes Unknown.
 */
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kes.UI.Services.KSVLA;

public static class KsvlaErrorExtension
{
    public static KsvlaError ToKsvlaError(this ResultCode resultCode)
    {
        return resultCode switch
        {
            ResultCode.KsvlaForceBackupImpossible => KsvlaError.ServerUnavailable,
            ResultCode.sOk => KsvlaError.Ok,
            ResultCode.KsvlaIncorrectPrefix => KsvlaError.WrongPassword,
            _ => KsvlaError.Unknown
        };
    }
}
