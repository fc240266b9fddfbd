/*
 * Contract for invoking a script function with an optional string callback and a tracing flag.
 */
using System;

namespace NorveVia.UI.Core.Browser
{
    public interface IAsyncCustomScriptsProcessor
    {
        bool InvokeScriptFunction(string jsScript, Action<string> callback = null, bool canTraceFunctionName = true);
    }
}
