namespace NorveVia.UI.Framework.Log
{
    /// <summary>
    /// The tracer of one object: its lines start with the object's type name and hash, so the
    /// lines of several instances of one class can be told apart.
    /// </summary>
    public sealed class PrefixedComponentTracer
    {
        private readonly ComponentTracer _tracer;

        public PrefixedComponentTracer(string component, object source)
        {
            _tracer = ComponentTracer.Get(component, source);
        }

        public void TraceError(string message) => _tracer.TraceError(message);

        public void TraceWarning(string message) => _tracer.TraceWarning(message);

        public void TraceInformation(string message) => _tracer.TraceInformation(message);

        public void TraceDebug(string message) => _tracer.TraceDebug(message);
    }
}
