using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Converters;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;

namespace NorveVia.UI.Core.Shared.Ucp
{
    /// <summary>
    /// Represents embedded captcha provider in a form of gray picture
    /// </summary>
    /// <remarks>Immutable</remarks>
    public sealed class TextImageCaptcha
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TextImageCaptcha"/> class filled with default values
        /// </summary>
        public TextImageCaptcha()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TextImageCaptcha"/> class
        /// </summary>
        /// <param name="captchaData">Specifies gray picture that contains captcha</param>
        public TextImageCaptcha(IList<byte> captchaData)
        {
            // Null and empty input both become an empty option, so Data never holds a zero-length
            // array from this constructor. ToArray copies the bytes, so later changes to the
            // caller's list do not alter Data.
            Data = captchaData?.Count > 0 ? Option.Some(captchaData.ToArray()) : Option.None<byte[]>();
        }

        /// <summary>
        /// Determines whether the current captcha image has been specified
        /// </summary>
        public bool HasCaptcha => Data.HasValue && Data.Value.Length > 0;

        /// <summary>
        /// Gets captcha image. To represent this data in UI convert it to the <see cref="System.Windows.Media.ImageSource"/> using <see cref="IUnsafeBytesConverter"/>
        /// </summary>
        public Option<byte[]> Data { get; }
    }
}
