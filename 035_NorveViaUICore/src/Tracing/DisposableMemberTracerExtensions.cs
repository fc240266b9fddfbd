using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Tracing;

/// <summary>
/// <see cref="DisposableMemberTracer"/>-related extensions-methods.
/// </summary>
public static class DisposableMemberTracerExtensions
{
    /// <inheritdoc cref="DisposableMemberTracer.DisposableMemberTracer"/>
    public static DisposableMemberTracer GetDisposableMemberTracer(
        this ComponentTracer tracer,
        string startMessage = null,
        string finishMessage = null,
        [CallerMemberName] string callerMember = null) =>
        new DisposableMemberTracer(tracer, startMessage, finishMessage, callerMember);
}
