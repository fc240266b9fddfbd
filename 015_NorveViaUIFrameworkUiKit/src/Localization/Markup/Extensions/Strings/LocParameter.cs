using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Data;

namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings
{
    /// <summary>
    /// A named parameter of a localized string, with the binding that gives its value.
    /// </summary>
    public sealed class LocParameter
    {
        public LocParameter()
        {
        }

        public LocParameter(string paramName)
        {
            ParamName = paramName;
        }

        public string ParamName { get; set; }

        public BindingBase ParamSource { get; set; }
    }
}
