using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Markup
{
    /// <summary>
    /// The same base under the name some parts use.
    /// </summary>
    public abstract class LocalizationMarkupBase : BaseLocalizationMarkupExtension
    {
        protected LocalizationMarkupBase(string key) : base(key)
        {
        }
    }
}
