using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Localizer
{
    public interface ILocalizerFactory
    {
        ILocalizer Resolve(string scope, Type localizerType);

        T Resolve<T>(string scope) where T : class, ILocalizer;

        void ResetCache();
    }
}
