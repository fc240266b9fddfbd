namespace NorveVia.Ksde.UI.Bootstrapping {
    /// <summary>
    /// Services of the product's service process, handed in by the loading program.
    /// </summary>
    public interface IRemoteServices {
    }
}
