namespace NorveVia.UI.Core.Log.Extensions
{
    public static class TracerExtensions
    {
        /// <summary>
        /// A tracer that writes through <paramref name="tracer"/>, each message led by
        /// <paramref name="prefix"/>.
        /// </summary>
        public static ITracer WithPrefix(this ITracer tracer, string prefix)
        {
            Guard.ArgumentIsNotNull(tracer);
            return new PrefixedTracer(tracer, prefix ?? string.Empty);
        }

        private sealed class PrefixedTracer : ITracer
        {
            private readonly ITracer _tracer;
            private readonly string _prefix;

            public PrefixedTracer(ITracer tracer, string prefix)
            {
                _tracer = tracer;
                _prefix = prefix;
            }

            public void TraceDebug(string message) => _tracer.TraceDebug(_prefix + message);

            public void TraceInformation(string message) => _tracer.TraceInformation(_prefix + message);

            public void TraceError(string message) => _tracer.TraceError(_prefix + message);

            public void TraceWarning(string message) => _tracer.TraceWarning(_prefix + message);
        }
    }
}
