using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using InterpolatedStringHandlers = NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.UI.Core.Tracing;

/// <summary>
/// Tracer that traces method start and finish.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
public sealed class DisposableMemberTracer : IDisposable
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DisposableMemberTracer"/> class.
    /// </summary>
    /// <param name="tracer"></param>
    /// <param name="startMessage">message for $"Enter method {0}".</param>
    /// <param name="finishMessage">message for $"Exit method {0}".</param>
    /// <param name="callerMember"></param>
    public DisposableMemberTracer(
        ComponentTracer tracer,
        string startMessage = null,
        string finishMessage = null,
        [CallerMemberName] string callerMember = null)
    {
        // CallerMemberName fills this when omitted; an explicit null or empty name throws.
        _callerMember = callerMember.EnsureArgumentIsNotNullOrEmpty();
        _tracer = tracer.EnsureArgumentIsNotNull();
        _finishMessage = finishMessage;
        // The start trace is written in the constructor, so each instance must be disposed or
        // finished to pair it.
        _tracer.TraceMethodStart(startMessage, callerMember);
    }

    /// <summary>
    /// Logs <paramref name="message"/> as <see cref="System.Diagnostics.TraceEventType.Information"/>.
    /// </summary>
    public void TraceInformation(string message)
        => _tracer.TraceMethodInfo(message, _callerMember);

    /// <inheritdoc cref="TraceInformation(string)"/>
    public void TraceInformation(ref InterpolatedStringHandlers.InfoInterpolatedStringHandler interpolatedStringHandler)
        => _tracer.TraceMethodInfo(interpolatedStringHandler.ToStringAndClear(), _callerMember);

    /// <summary>
    /// Logs <paramref name="message"/> as <see cref="System.Diagnostics.TraceEventType.Verbose"/>.
    /// </summary>
    public void TraceDebug(string message)
        => _tracer.TraceMethodDebug(message, _callerMember);

    /// <inheritdoc cref="TraceDebug(string)"/>
    public void TraceDebug(ref InterpolatedStringHandlers.InfoInterpolatedStringHandler interpolatedStringHandler)
        => _tracer.TraceMethodDebug(interpolatedStringHandler.ToStringAndClear(), _callerMember);

    /// <summary>
    /// Logs <paramref name="message"/> as <see cref="System.Diagnostics.TraceEventType.Warning"/>.
    /// </summary>
    public void TraceWarning(string message)
        => _tracer.TraceMethodWarning(message, _callerMember);

    /// <inheritdoc cref="TraceWarning(string)"/>
    public void TraceWarning(ref InterpolatedStringHandlers.InfoInterpolatedStringHandler interpolatedStringHandler)
        => _tracer.TraceMethodWarning(interpolatedStringHandler.ToStringAndClear(), _callerMember);

    /// <summary>
    /// Logs <paramref name="message"/> as finish message
    /// </summary>
    /// <param name="message">Finish message.</param>
    public void TraceFinish(string message = null)
    {
        // TraceFinish may be called only once and not after Dispose.
        Guard.Assert(!_isDisposed);

        _isDisposed = true;
        // The message given here replaces the finish message from the constructor.
        _tracer.TraceMethodFinish(message, _callerMember);
    }

    /// <inheritdoc cref="IDisposable.Dispose"/>
    public void Dispose()
    {
        // After TraceFinish, Dispose writes nothing, so the finish trace appears once.
        if (!_isDisposed)
            _tracer.TraceMethodFinish(_finishMessage, _callerMember);

        _isDisposed = true;
    }

    private bool _isDisposed;
    private readonly string _callerMember;
    private readonly ComponentTracer _tracer;
    private readonly string _finishMessage;
}
