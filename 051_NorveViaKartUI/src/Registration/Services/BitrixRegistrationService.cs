/*
 * Fills a registration form in an embedded browser control by running page scripts, then waits on
 * a pool thread for their callbacks and for web messages. RegisterUserAsync serializes the data to
 * JSON and runs setDataOnBitrixForm through Executers.InUiAsync. It waits up to 30 seconds for the
 * script's numeric result. Only if that result is OK does it wait up to another 30 seconds for a
 * formSubmissionResult message, whose Error field decides the outcome.
 * IsRegistrationFormLoadedAsync runs isBitrixFormReady the same way and returns false on a bad
 * result or a timeout. Each call owns its own AutoResetEvent, which its callbacks signal.
 */
using NorveVia.Kart.UI.Services.ProductEdition;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Visuals.Controls.Browser;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using System;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace NorveVia.Kart.UI.Registration.Services
{
    public sealed class BitrixRegistrationService : IWebRegistrationService
    {
        /// <summary>
        /// Upper bound on each wait for a script callback, used by both public methods.
        /// </summary>
        private static readonly TimeSpan JsExecutionTimeout = TimeSpan.FromSeconds(30);
        /// <summary>
        /// Upper bound on the second wait in RegisterUserAsync, for the form submission message
        /// after the script has succeeded.
        /// </summary>
        private static readonly TimeSpan WebMessagReceivedTimeout = TimeSpan.FromSeconds(30);

        private static readonly ComponentTracer _tracer =
            ComponentTracer.Get(Tracing.TraceComponents.Registration);

        private readonly BrowserControl _browserControl;
        private readonly IWebMessageReceiver _webMessageReceiver;

        public BitrixRegistrationService(BrowserControl browserControl, IWebMessageReceiver webMessageReceiver)
        {
            _browserControl = browserControl.EnsureArgumentIsNotNull();
            _webMessageReceiver = webMessageReceiver.EnsureArgumentIsNotNull();
        }

        public Task<WebRegistrationResult> RegisterUserAsync(RegistrationData registrationData)
        {
            return Task.Run(() =>
            {
                // Auto-reset, so each Set releases one WaitOne and the event then closes again;
                // the same event serves both waits in turn.
                using var scriptEvent = new AutoResetEvent(false);

                // Written by ScriptCallback or by the first timeout branch, then checked after the
                // first wait; only OK goes on to the second wait.
                var webRegistrationResult = WebRegistrationResult.OK;
                RegistrationWebMessage registrationFormMessage = null;
                // Set once a wait has given up, so callbacks that arrive later still record their
                // values but no longer signal the event.
                var isTimeout = false;

                void ScriptCallback(string result)
                {
                    _tracer.TraceInformation($"Script execution completed with result: {result}");

                    // Only the three known codes are accepted, so the inner switch default cannot
                    // be reached; non-numeric or other results become Error.
                    if (int.TryParse(result, out var resultValue) &&
                        resultValue is (int)ScriptExecutionResult.OK
                            or (int)ScriptExecutionResult.FormNotFound
                            or (int)ScriptExecutionResult.FormSubmitFailed)
                    {
                        webRegistrationResult = resultValue switch
                        {
                            (int)ScriptExecutionResult.OK => WebRegistrationResult.OK,
                            (int)ScriptExecutionResult.FormNotFound => WebRegistrationResult.FormNotFound,
                            (int)ScriptExecutionResult.FormSubmitFailed => WebRegistrationResult.FormSubmitFailed,
                            _ => throw new UnexpectedValueException(resultValue)
                        };
                    }
                    else
                    {
                        _tracer.TraceWarning($"Unexpected script result type");
                        webRegistrationResult = WebRegistrationResult.Error;
                    }

                    // After a timeout nothing is waiting any more, so the result is kept but the
                    // event is not signalled.
                    if (isTimeout)
                    {
                        return;
                    }

                    scriptEvent.Set();
                }

                void OnWebMessageReceived(RegistrationWebMessage webMessage)
                {
                    // Only formSubmissionResult messages, compared case-insensitively, count; any
                    // other message is ignored and the wait keeps running.
                    if (!webMessage.Type.Equals("formSubmissionResult",
                            StringComparison.OrdinalIgnoreCase))
                    {
                        return;
                    }

                    registrationFormMessage = webMessage;

                    if (isTimeout)
                    {
                        return;
                    }

                    scriptEvent.Set();
                }

                try
                {
                    var jsonData = JsonSerializer.Serialize(registrationData);

                    // Subscribing before the script runs means a message sent while the form
                    // submits is not missed; the finally block unsubscribes on every exit,
                    // including early returns and exceptions.
                    _webMessageReceiver.OnRegistrationMessageReceived += OnWebMessageReceived;

                    _tracer.TraceInformation("Setting user data on Bitrix form");
                    Executers.InUiAsync(() =>
                    {
                        _browserControl.InvokeScriptFunction(SetDataOnBitrixFormScript(jsonData), ScriptCallback);
                    });

                    _tracer.TraceInformation("Waiting for script execution completion");
                    if (!scriptEvent.WaitOne(JsExecutionTimeout))
                    {
                        _tracer.TraceWarning("Script execution timeout!");

                        isTimeout = true;
                        webRegistrationResult = WebRegistrationResult.Error;
                    }

                    // A script failure or timeout ends the call here with that result, so the
                    // message wait happens only after the form took the data.
                    if (webRegistrationResult != WebRegistrationResult.OK)
                    {
                        return webRegistrationResult;
                    }

                    _tracer.TraceInformation("Waiting for form submitted message");
                    // Second wait on the same event, now released by OnWebMessageReceived.
                    if (!scriptEvent.WaitOne(WebMessagReceivedTimeout))
                    {
                        _tracer.TraceWarning("Web message receive timeout!");

                        isTimeout = true;

                        return WebRegistrationResult.Error;
                    }

                    // OnWebMessageReceived stores the message before it signals, so it is expected
                    // to be set when this wait succeeds.
                    return GetRegistrationResult(registrationFormMessage.EnsureArgumentIsNotNull());
                }
                finally
                {
                    _webMessageReceiver.OnRegistrationMessageReceived -= OnWebMessageReceived;
                }
            });
        }

        /// <summary>
        /// Runs isBitrixFormReady with the country flag and a flag that is true only for
        /// ProductEdition.Home, returning whether the page reports the form as loaded.
        /// </summary>
        public Task<bool> IsRegistrationFormLoadedAsync(bool isRuCountry, ProductEdition productEdition)
        {
            return Task.Run(() =>
            {
                _tracer.TraceMethodInfo($"is Ru: [{isRuCountry}]; product edition: [{productEdition}]");

                using var scriptEvent = new AutoResetEvent(false);

                var isBitrixFormReady = false;

                bool ScriptFunction() => _browserControl.InvokeScriptFunction(
                    IsBitrixFormReadyScript(isRuCountry, productEdition == ProductEdition.Home),
                    result =>
                    {
                        _tracer.TraceInformation(
                            $"Script execution '{nameof(IsBitrixFormReadyScript)}' completed with result: {result}");
                        // FormNotLoaded maps to false and FormLoaded to true; any other text is
                        // logged and treated as not ready.
                        if (int.TryParse(result, out var resultValue) &&
                            resultValue is (int)ScriptExecutionFormLoadedResult.FormNotLoaded
                                or (int)ScriptExecutionFormLoadedResult.FormLoaded)
                        {
                            isBitrixFormReady = resultValue switch
                            {
                                (int)ScriptExecutionFormLoadedResult.FormNotLoaded => false,
                                _ => true
                            };
                        }
                        else
                        {
                            _tracer.TraceWarning("Unexpected script execution result!");

                            isBitrixFormReady = false;
                        }

                        try
                        {
                            scriptEvent.Set();
                        }
                        catch (ObjectDisposedException)
                        {
                            // The wait has already timed out and the event is gone.
                        }
                    }, true);

                Executers.InUiAsync(ScriptFunction);

                // On timeout the default false is returned; a callback that arrives later does not
                // change the value already returned.
                if (!scriptEvent.WaitOne(JsExecutionTimeout))
                {
                    _tracer.TraceWarning("Script execution timeout!");
                }

                return isBitrixFormReady;
            });
        }

        /// <summary>
        /// The JSON is placed into the call unquoted, so the page function receives it as an object
        /// literal.
        /// </summary>
        private string SetDataOnBitrixFormScript(string data) => $"setDataOnBitrixForm({data})";

        /// <summary>
        /// Booleans are written as JavaScript literals, e.g. isRuForm true and isHomeEdition false
        /// give isBitrixFormReady(true, false).
        /// </summary>
        private string IsBitrixFormReadyScript(bool isRuForm, bool isHomeEdition) =>
            $"isBitrixFormReady({(isRuForm ? "true" : "false")}, {(isHomeEdition ? "true" : "false")})";

        /// <summary>
        /// Error 0 means success and 1 means the submission failed; any other code throws
        /// UnexpectedValueException, which faults the task returned by RegisterUserAsync.
        /// </summary>
        private WebRegistrationResult GetRegistrationResult(RegistrationWebMessage webMessage)
        {
            _tracer.TraceInformation(
                $"Retrieving registration result from web message: {webMessage.Dump()}");

            return webMessage.Error switch
            {
                0 => WebRegistrationResult.OK,
                1 => WebRegistrationResult.FormSubmitFailed,
                _ => throw new UnexpectedValueException(webMessage.Error)
            };
        }
    }
}
