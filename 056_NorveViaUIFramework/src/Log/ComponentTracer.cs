using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.UI.Framework.Log
{
    /// <summary>
    /// Writes trace lines of one component to the installed <see cref="ITracerBackend"/>. A line is
    /// written only when its level passes the process-wide <see cref="MaxTraceLevel"/>.
    /// </summary>
    public sealed class ComponentTracer
    {
        private static readonly ConcurrentDictionary<string, ComponentTracer> _tracers =
            new ConcurrentDictionary<string, ComponentTracer>(StringComparer.Ordinal);

        private static volatile int _maxTraceLevel = (int)TraceEventType.Information;

        private readonly ComponentTracerParameters _parameters;

        private ComponentTracer(ComponentTracerParameters parameters)
        {
            _parameters = parameters;
        }

        #region Levels

        /// <summary>
        /// The most detailed level that is written, for every tracer of the process.
        /// </summary>
        public static TraceEventType MaxTraceLevel
        {
            get => (TraceEventType)_maxTraceLevel;
            set => _maxTraceLevel = (int)value;
        }

        public static bool CanTraceCritical => CanTrace(TraceEventType.Critical);

        public static bool CanTraceError => CanTrace(TraceEventType.Error);

        public static bool CanTraceWarn => CanTrace(TraceEventType.Warning);

        public static bool CanTraceInfo => CanTrace(TraceEventType.Information);

        public static bool CanTraceDebug => CanTrace(TraceEventType.Verbose);

        /// <summary>
        /// Lower TraceEventType values are more severe: Critical (1) passes whenever Error (2) does.
        /// </summary>
        private static bool CanTrace(TraceEventType level) => (int)level <= _maxTraceLevel;

        #endregion

        #region Factory

        /// <summary>
        /// One shared tracer per component name.
        /// </summary>
        public static ComponentTracer Get(string component)
        {
            return _tracers.GetOrAdd(component ?? string.Empty, name => new ComponentTracer(new ComponentTracerParameters(name)));
        }

        /// <summary>
        /// Tracer whose lines start with the source's type name, and its hash when
        /// <paramref name="includeInstanceAddress"/> is set. The other flags are the same switch under
        /// the names that callers give it; a flag that is set wins over includeInstanceAddress.
        /// </summary>
        public static ComponentTracer Get(string component, object source, bool includeInstanceAddress = true,
            bool? trackClassObject = null, bool? watch = null, bool? enableAutoTraceEntrance = null, bool? useSourceType = null)
        {
            bool includeHash = trackClassObject ?? watch ?? enableAutoTraceEntrance ?? useSourceType ?? includeInstanceAddress;
            return new ComponentTracer(new ComponentTracerParameters(component)
            {
                PrefixSource = source,
                HashSource = includeHash ? source : null
            });
        }

        /// <inheritdoc cref="Get(string, object, bool, bool?, bool?, bool?, bool?)"/>
        public static ComponentTracer Get(string tag, object initiator, bool? addToComponentTracers)
            => Get(tag, initiator, addToComponentTracers ?? true);

        /// <inheritdoc cref="Get(string, object, bool, bool?, bool?, bool?, bool?)"/>
        public static ComponentTracer Get(string components, object instance)
            => Get(components, instance, true);

        /// <summary>
        /// Tracer whose lines start with the given prefix.
        /// </summary>
        public static ComponentTracer Get(string component, string prefix)
        {
            return new ComponentTracer(new ComponentTracerParameters(component)
            {
                PrefixSource = prefix,
                PrefixFunc = o => o.ToString()
            });
        }

        /// <summary>
        /// Tracer whose lines start with the given prefix and carry the given id, so the lines of
        /// several instances can be told apart.
        /// </summary>
        public static ComponentTracer Get(string component, string prefix, long id)
        {
            return new ComponentTracer(new ComponentTracerParameters(component)
            {
                PrefixSource = prefix,
                PrefixFunc = o => o.ToString(),
                HashSource = id,
                HashFunc = o => o.ToString()
            });
        }

        /// <summary>
        /// Tracer named after the source's type.
        /// </summary>
        public static ComponentTracer Get(object source, bool includeInstanceAddress = true, bool? useSourceType = null)
        {
            return Get(source?.GetType().Name, source, useSourceType ?? includeInstanceAddress);
        }

        public static ComponentTracer Get(ComponentTracerParameters parameters)
        {
            return new ComponentTracer(parameters ?? throw new ArgumentNullException(nameof(parameters)));
        }

        #endregion

        public string TraceComponent => _parameters.TraceComponent;

        #region Trace methods

        public void TraceCritical(string message) => Write(TraceEventType.Critical, message);

        public void TraceError(string message) => Write(TraceEventType.Error, message);

        public void TraceError(string format, params object[] args) => WriteFormat(TraceEventType.Error, format, args);

        public void TraceError(ref ErrorInterpolatedStringHandler handler)
        {
            if (CanTraceError)
            {
                Write(TraceEventType.Error, handler.ToStringAndClear());
            }
        }

        public void TraceWarning(string message) => Write(TraceEventType.Warning, message);

        public void TraceWarning(string format, params object[] args) => WriteFormat(TraceEventType.Warning, format, args);

        public void TraceWarning(ref WarnInterpolatedStringHandler handler)
        {
            if (CanTraceWarn)
            {
                Write(TraceEventType.Warning, handler.ToStringAndClear());
            }
        }

        public void TraceInformation(string message) => Write(TraceEventType.Information, message);

        public void TraceInformation(string format, params object[] args) => WriteFormat(TraceEventType.Information, format, args);

        public void TraceInformation(ref InfoInterpolatedStringHandler handler)
        {
            if (CanTraceInfo)
            {
                Write(TraceEventType.Information, handler.ToStringAndClear());
            }
        }

        public void TraceDebug(string message) => Write(TraceEventType.Verbose, message);

        public void TraceDebug(string format, params object[] args) => WriteFormat(TraceEventType.Verbose, format, args);

        public void TraceDebug(ref DebugInterpolatedStringHandler handler)
        {
            if (CanTraceDebug)
            {
                Write(TraceEventType.Verbose, handler.ToStringAndClear());
            }
        }

        /// <summary>
        /// The writer gets a delegate that writes one line, and is called only when information
        /// tracing is on, so building its message costs nothing otherwise.
        /// </summary>
        public void TraceInformation(Action<Action<string>> writer) => WriteLazy(TraceEventType.Information, writer);

        /// <inheritdoc cref="TraceInformation(Action{Action{string}})"/>
        public void TraceWarning(Action<Action<string>> writer) => WriteLazy(TraceEventType.Warning, writer);

        /// <inheritdoc cref="TraceInformation(Action{Action{string}})"/>
        public void TraceError(Action<Action<string>> writer) => WriteLazy(TraceEventType.Error, writer);

        /// <inheritdoc cref="TraceInformation(Action{Action{string}})"/>
        public void TraceDebug(Action<Action<string>> writer) => WriteLazy(TraceEventType.Verbose, writer);

        /// <summary>
        /// The message is built only when tracing at the level is on (the form Ksde's services call).
        /// </summary>
        public void TraceInformation(Func<string> message) => WriteLazy(TraceEventType.Information, write => write(message()));

        /// <inheritdoc cref="TraceInformation(Func{string})"/>
        public void TraceWarning(Func<string> message) => WriteLazy(TraceEventType.Warning, write => write(message()));

        /// <inheritdoc cref="TraceInformation(Func{string})"/>
        public void TraceError(Func<string> message) => WriteLazy(TraceEventType.Error, write => write(message()));

        public void InfoInterpolated(ref InfoInterpolatedStringHandler handler) => TraceInformation(ref handler);

        public void DebugInterpolated(ref DebugInterpolatedStringHandler handler) => TraceDebug(ref handler);

        #endregion

        #region Method trace methods

        public void TraceMethodCall(string message = null, [CallerMemberName] string memberName = null)
            => WriteMethod(TraceEventType.Information, "Call", message, memberName);

        /// <summary>
        /// The call with its arguments given as one object (an anonymous type: { name = value, ... }).
        /// </summary>
        public void TraceMethodCall(object arguments, [CallerMemberName] string memberName = null)
            => TraceMethodCall(arguments?.ToString(), memberName);

        public void TraceMethodStart(string message = null, [CallerMemberName] string memberName = null)
            => WriteMethod(TraceEventType.Information, "Enter", message, memberName);

        public void TraceMethodFinish(string message = null, [CallerMemberName] string memberName = null)
            => WriteMethod(TraceEventType.Information, "Exit", message, memberName);

        public void TraceMethodInfo(string message, [CallerMemberName] string memberName = null)
            => WriteMethod(TraceEventType.Information, null, message, memberName);

        public void TraceMethodDebug(string message, [CallerMemberName] string memberName = null)
            => WriteMethod(TraceEventType.Verbose, null, message, memberName);

        public void TraceMethodWarning(string message, [CallerMemberName] string memberName = null)
            => WriteMethod(TraceEventType.Warning, null, message, memberName);

        public void TraceMethodError(string message, [CallerMemberName] string memberName = null)
            => WriteMethod(TraceEventType.Error, null, message, memberName);

        #endregion

        /// <summary>
        /// Traces the start of the calling method now and its finish on dispose.
        /// </summary>
        public IDisposable MethodOperation([CallerMemberName] string memberName = null)
        {
            TraceMethodStart(null, memberName);
            return new MethodOperationScope(this, memberName);
        }

        public void Flush() => TracerInstaller.Backend.Flush();

        private sealed class MethodOperationScope : IDisposable
        {
            private ComponentTracer _tracer;
            private readonly string _memberName;

            public MethodOperationScope(ComponentTracer tracer, string memberName)
            {
                _tracer = tracer;
                _memberName = memberName;
            }

            public void Dispose()
            {
                // Only the first dispose traces the finish.
                System.Threading.Interlocked.Exchange(ref _tracer, null)?.TraceMethodFinish(null, _memberName);
            }
        }

        private void WriteMethod(TraceEventType level, string action, string message, string memberName)
        {
            if (!CanTrace(level))
            {
                return;
            }

            string method = action == null ? memberName : $"{action} method {memberName}";
            Write(level, string.IsNullOrEmpty(message) ? method : $"{method}: {message}");
        }

        private void WriteLazy(TraceEventType level, Action<Action<string>> writer)
        {
            if (CanTrace(level))
            {
                writer(message => Write(level, message));
            }
        }

        private void WriteFormat(TraceEventType level, string format, object[] args)
        {
            if (CanTrace(level))
            {
                Write(level, args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args));
            }
        }

        private void Write(TraceEventType level, string message)
        {
            if (!CanTrace(level))
            {
                return;
            }

            TracerInstaller.Backend.Trace(FormatLine(message), level);
        }

        /// <summary>
        /// "[component] prefix(hash): message", leaving out the parts whose source is null.
        /// </summary>
        private string FormatLine(string message)
        {
            var parameters = _parameters;
            string prefix = parameters.PrefixSource != null ? parameters.PrefixFunc?.Invoke(parameters.PrefixSource) : null;
            string hash = parameters.HashSource != null ? parameters.HashFunc?.Invoke(parameters.HashSource) : null;

            string origin = prefix;
            if (hash != null)
            {
                origin = $"{prefix}({hash})";
            }

            return string.IsNullOrEmpty(origin)
                ? $"[{parameters.TraceComponent}] {message}"
                : $"[{parameters.TraceComponent}] {origin}: {message}";
        }
    }
}
