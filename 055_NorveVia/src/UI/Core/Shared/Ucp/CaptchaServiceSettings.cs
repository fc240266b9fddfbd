/*
 * Immutable pairing of a captcha provider type with its required site key.
 */
using System;

namespace NorveVia.UI.Core.Shared.Ucp
{
    public record CaptchaServiceSettings
    {
        public required CaptchaType Type { get; init; }

        public required String SiteKeyToken { get; init; }
    }
}
