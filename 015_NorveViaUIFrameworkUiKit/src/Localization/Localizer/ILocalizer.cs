using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Localizer
{
    /// <summary>
    /// A localizer of one kind of resource (strings, images, files, XAML) for one scope.
    /// </summary>
    public interface ILocalizer
    {
        ScopeMetainfo ScopeInfo { get; }

        bool ContainsKey(string key);

        IList<string> GetKeys() => throw new NotSupportedException();

        void ResetCache() { }
    }
}
