namespace NorveVia.Ksde.UI.Bootstrapping {
    using NorveVia.Ksde.UI.Services;
    using NorveVia.UI.Framework.IoC;

    /// <summary>
    /// Entry point that the loading program calls once per process to start the UI.
    /// </summary>
    public interface IKsdeLoader {
        void Load(string skinPath, string culture, GuiStartMode guiStartMode, IUnityContainer container, ILocalServices localServices, IRemoteServices remoteServices);
    }
}
