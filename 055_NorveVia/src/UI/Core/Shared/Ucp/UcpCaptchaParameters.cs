/*
 * Collects the captcha options for a page: an array of provider settings and an image captcha
 * built from raw bytes, plus a flag for whether any captcha applies.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Guards;
using System.Linq;

namespace NorveVia.UI.Core.Shared.Ucp
{
    public sealed record UcpCaptchaParameters
    {
        public UcpCaptchaParameters()
            :this(Array.Empty<CaptchaServiceSettings>(), Array.Empty<Byte>())
        {
        }

        public UcpCaptchaParameters(IList<CaptchaServiceSettings> availableCaptchaServices, IList<Byte> textImageCaptcha)
        {
            // ToArray copies the list, so later changes to the caller's list leave this record
            // unchanged.
            AvailableCaptchaServices = Guard.EnsureArgumentIsNotNull(availableCaptchaServices).ToArray();
            TextImageCaptcha = new TextImageCaptcha(textImageCaptcha);
        }

        /// <summary>
        /// True when at least one provider is listed or the image captcha reports content.
        /// </summary>
        public Boolean IsCaptchaRequired => AvailableCaptchaServices.Any() || TextImageCaptcha.HasCaptcha;

        public CaptchaServiceSettings[] AvailableCaptchaServices { get; }

        public TextImageCaptcha TextImageCaptcha { get; }
    }
}
