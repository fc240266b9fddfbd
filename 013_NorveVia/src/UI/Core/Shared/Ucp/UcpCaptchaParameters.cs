using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Shared.Ucp
{
    /// <summary>
    /// Represents the captcha parameters UCP uses to describe the "Captcha" states required for correct user interaction
    /// </summary>
    /// <remarks>Immutable</remarks>
    public sealed record UcpCaptchaParameters
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UcpCaptchaParameters"/> class filled with default values
        /// </summary>
        public UcpCaptchaParameters()
            : this(Array.Empty<CaptchaServiceSettings>(), Array.Empty<byte>())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UcpCaptchaParameters"/> class
        /// </summary>
        /// <param name="availableCaptchaServices">See <see cref="AvailableCaptchaServices"/></param>
        /// <param name="textImageCaptcha">See <see cref="TextImageCaptcha"/></param>
        public UcpCaptchaParameters(IList<CaptchaServiceSettings> availableCaptchaServices, IList<byte> textImageCaptcha)
        {
            // Null is rejected. Copying into an array keeps later changes to the caller's list out
            // of this record. An empty list means no external provider is offered.
            AvailableCaptchaServices = Guard.EnsureArgumentIsNotNull(availableCaptchaServices).ToArray();
            // Null or empty bytes give a captcha without data, so the parameterless constructor
            // yields IsCaptchaRequired false. Record equality compares this object and the
            // services array by reference, so two separately built instances never compare equal.
            TextImageCaptcha = new TextImageCaptcha(textImageCaptcha);
        }

        /// <summary>
        /// Determines whether the current captcha need to be handled or not
        /// </summary>
        public bool IsCaptchaRequired => AvailableCaptchaServices.Any() || TextImageCaptcha.HasCaptcha;

        /// <summary>
        /// Specifies providers to handle captcha
        /// </summary>
        public CaptchaServiceSettings[] AvailableCaptchaServices { get; }

        /// <summary>
        /// Specifies embedded provider to handle captcha in a form of gray picture
        /// </summary>
        public TextImageCaptcha TextImageCaptcha { get; }
    }
}
