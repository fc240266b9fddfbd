/*
 * Exception carrying a failed UcpResultCode.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Licensing.Services;

public sealed class UcpOperationFailedException : Exception
{
    public UcpOperationFailedException(UcpResultCode errorCode)
    {
        // Success is not a valid failure code. No message is passed, so Exception supplies its
        // default.
        Guard.Assert(errorCode != UcpResultCode.Success);

        ErrorCode = errorCode;
    }

    public UcpResultCode ErrorCode { get; }
}
