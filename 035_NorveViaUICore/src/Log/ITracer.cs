namespace NorveVia.UI.Core.Log
{
    /// <summary>
    /// Tracing handed to a class through its constructor.
    /// </summary>
    public interface ITracer
    {
        void TraceDebug(string message);

        void TraceInformation(string message);

        void TraceError(string message);

        void TraceWarning(string message);
    }

    /// <summary>
    /// The tracer of the class that takes it: its lines carry that class's name as the component.
    /// </summary>
    public interface ITracer<T> : ITracer
    {
    }

    /// <summary>
    /// <see cref="ITracer{T}"/> over the framework's component tracer, the component being the
    /// name of <typeparamref name="T"/>.
    /// </summary>
    public sealed class Tracer<T> : ITracer<T>
    {
        private readonly NorveVia.UI.Framework.Log.ComponentTracer _tracer = NorveVia.UI.Framework.Log.ComponentTracer.Get(typeof(T).Name);

        public void TraceDebug(string message) => _tracer.TraceDebug(message);

        public void TraceInformation(string message) => _tracer.TraceInformation(message);

        public void TraceError(string message) => _tracer.TraceError(message);

        public void TraceWarning(string message) => _tracer.TraceWarning(message);
    }
}
