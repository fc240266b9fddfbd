using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Core.Exceptions.Diagnostics;

namespace NorveVia.UI.Platform.Services
{
    public static class ResultCodeExtensions
    {
        /// <summary>
        /// The sign-bit convention of ResultCode: zero and positive codes (sOk, sFalse, ...) are success.
        /// </summary>
        public static bool IsSuccess(this ResultCode resultCode) => ((int)resultCode).IsSucceeded();
    }
}
