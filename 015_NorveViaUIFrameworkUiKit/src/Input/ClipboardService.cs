/*
 * Wraps WPF clipboard access behind IClipboardService, tracing each call and catching COMException
 * so clipboard failures are logged rather than thrown. The write operations share the Try helper.
 * GetText has its own catch so it can return a value on failure. Exceptions of other types are not
 * caught and still reach the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Framework.UiKit.Input;

[RegisterType(typeof(IClipboardService))]
public sealed class ClipboardService : IClipboardService
{
    private readonly ComponentTracer _tracer;

    public ClipboardService()
    {
        _tracer = ComponentTracer.Get(ComponentTracers.Clipboard, this, false);
    }

    public void SetDataObject(object data, bool copy)
    {
        // Null is rejected before tracing because the trace message calls data.GetType().
        data.ArgumentIsNotNull();

        _tracer.TraceMethodDebug($"Try set DataObject to clipboard: type - {data.GetType()}, copy - {copy}");

        Try(() => Clipboard.SetDataObject(data, copy), "Can't set data object to clipboard");

        _tracer.TraceMethodDebug("Finished");
    }

    public void SetText(string text)
    {
        text.ArgumentIsNotNull();

        _tracer.TraceMethodDebug($"Try set Text to clipboard, length of text: {text.Length}");

        Try(() => Clipboard.SetText(text), "Can't set text to clipboard");

        _tracer.TraceMethodDebug("Finished");
    }

    public void Clear()
    {
        _tracer.TraceMethodDebug("Clearing clipboard");

        Try(Clipboard.Clear, "Can't clear clipboard");

        _tracer.TraceMethodDebug("Finished");
    }

    public string GetText()
    {
        try
        {
            _tracer.TraceMethodDebug("Start getting text from clipboard");

            var text = Clipboard.GetText();

            // Only the length is traced, so clipboard contents do not end up in the log.
            _tracer.TraceMethodDebug($"Finish getting text from clipboard, length of result: '{text.Length}'");

            return text;
        }
        catch (COMException comException)
        {
            comException.TraceException("Can't get text from clipboard");

            // Failure yields an empty string, so callers cannot tell a failed read from an empty
            // clipboard.
            return string.Empty;
        }
    }

    /// <summary>
    /// Runs the action and turns a COMException into a traced error carrying errorMessage; the
    /// caller continues as if the call had succeeded.
    /// </summary>
    private void Try(Action action, string errorMessage)
    {
        try
        {
            action();
        }
        catch (COMException comException)
        {
            comException.TraceException(errorMessage);
        }
    }
}
