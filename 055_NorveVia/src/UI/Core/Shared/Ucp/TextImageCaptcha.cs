/*
 * Wraps optional captcha image bytes. A null or empty list becomes None, and any other list is
 * copied into a new array.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

using System.Collections.Generic;
using System.Linq;

using NorveVia.UI.Framework.Eka.Optional;

public sealed class TextImageCaptcha
{
    public TextImageCaptcha()
        : this(null)
    {

    }
    public TextImageCaptcha(IList<byte> captchaData)
    {
        if (captchaData != null && captchaData.Count > 0)
        {
            Data = Option.Some(captchaData.ToArray());
        }
        else
        {
            Data = Option.None<byte[]>();
        }
    }


    /// <summary>
    /// Data is Some only for a non-empty array, so HasCaptcha matches Data.HasValue.
    /// </summary>
    public bool HasCaptcha => Data.HasValue && Data.Value.Length > 0;
    public Option<byte[]> Data { get; }
}
