using NorveVia.UI.Framework.IoC;

namespace NorveVia.Pure.RestoreTool
{
    /// <summary>
    /// The restore tool's start: the host calls Load with the skin folder and its container.
    /// </summary>
    public interface ILoader
    {
        void Load(string skinPath, IUnityContainer container);
    }
}
