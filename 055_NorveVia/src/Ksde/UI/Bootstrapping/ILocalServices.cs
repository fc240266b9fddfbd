namespace NorveVia.Ksde.UI.Bootstrapping {
    using NorveVia.UI.Framework.Eka.Log;

    /// <summary>
    /// Services of the loading process itself, handed in by the loading program.
    /// </summary>
    public interface ILocalServices {
        IEkaTracer Tracer { get; }
    }
}
