/*
 * Record pairing a UcpResultCode with an optional description, compared by value and set only at
 * initialization.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge
{
    public record ErrorDescription
    {
        public UcpResultCode ErrorCode { get; init; } = default;
        public string? Description { get; init; } = null;
    }
}
