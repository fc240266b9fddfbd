/*
 * Drives a registration form hosted in a browser control. Page script functions are posted to the
 * UI thread, while a thread-pool task blocks until their callbacks answer. RegisterUserAsync sends
 * the registration data as JSON and waits for the script result, then waits again for a form
 * submission web message whose error code becomes the outcome. IsRegistrationFormLoadedAsync asks
 * the page whether the form is ready for a country flag and edition. Each call owns one
 * AutoResetEvent that its callbacks signal, and the caller gives up after a fixed timeout.
 */
using System;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

using NorveVia.Platform.UI.Shell;
using NorveVia.UI.Core.Visuals.Controls.Browser;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

using static NorveVia.Kart.UI.Tracing.TraceComponents;


namespace NorveVia.Kart.UI.Registration.Services;

public sealed class BitrixRegistrationService : IWebRegistrationService
{
    public BitrixRegistrationService(BrowserControl browserControl, IWebMessageReceiver webMessageReceiver)
    {
        _browserControl = browserControl.EnsureArgumentIsNotNull(nameof(browserControl));
        _webMessageReceiver = webMessageReceiver.EnsureArgumentIsNotNull(nameof(webMessageReceiver));
    }

    /// <summary>
    /// Registers user on web-service using data provided in <paramref name="registrationData"/>
    /// </summary>
    public Task<WebRegistrationResult> RegisterUserAsync(RegistrationData registrationData)
    {
        // The body runs on a thread-pool thread because it blocks on up to two 30-second waits;
        // only the script invocations go to the UI thread.
        return Task.Run(() =>
        {
            // One auto-reset event serves both waits. The script callback releases the first wait
            // and the submission message releases the second, each Set freeing a single WaitOne.
            using var scriptEvent = new AutoResetEvent(false);

            // These locals are captured by both callbacks, which write them from other threads
            // while this thread waits.
            var webRegistrationResult = WebRegistrationResult.OK;
            RegistrationWebMessage? registrationFormMessage = null;
            var isTimeout = false;

            // Sets handler for web-messages from bitrix form
            void HandleMessageReceived(RegistrationWebMessage webMessage)
            {
                // Only formSubmissionResult messages, matched case-insensitively, are taken; any
                // other type leaves the wait running.
                if (!webMessage.Type.Equals("formSubmissionResult", StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                // The message is stored before the timeout check, so a late message is still
                // recorded but no longer signals the event.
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

                // Handler for script result callback
                void HandleResult(string result)
                {
                    _tracer.TraceInformation($"Script execution completed with result: {result}");

                    // Handle the result from JavaScript
                    if (int.TryParse(result, out var resultValue) && resultValue is >= 0 and <= 2)
                    {
                        // The strings "0", "1" and "2" map to OK, FormNotFound and
                        // FormSubmitFailed. Anything else, such as "null" or "3", fails TryParse
                        // or the range check and yields Error.
                        webRegistrationResult = resultValue switch
                        {
                            0 => WebRegistrationResult.OK,
                            1 => WebRegistrationResult.FormNotFound,
                            2 => WebRegistrationResult.FormSubmitFailed,
                            _ => throw new UnexpectedValueException(resultValue),
                        };
                    }
                    else
                    {
                        _tracer.TraceWarning("Unexpected script result type");
                        webRegistrationResult = WebRegistrationResult.Error;
                    }

                    // After a timeout the caller has moved on, so the callback only records its
                    // result and does not signal.
                    if (isTimeout)
                    {
                        return;
                    }

                    scriptEvent.Set();
                }

                // The handler is subscribed before the script runs, so a quick submission message
                // is not missed; finally removes it on every exit path.
                _webMessageReceiver.OnRegistrationMessageReceived += HandleMessageReceived;

                _tracer.TraceInformation("Setting user data on Bitrix form");
                // InUiAsync posts the call to the UI thread without blocking this thread;
                // completion is seen only through HandleResult setting the event.
                Executers.InUiAsync(() => { _browserControl.InvokeScriptFunction(SetDataOnBitrixFormScript(jsonData), HandleResult, false); });

                _tracer.TraceInformation("Waiting for script execution completion");
                // If no callback signals within 30 seconds, the flag stops later callbacks from
                // signalling and the result becomes Error.
                if (!scriptEvent.WaitOne(JsExecutionTimeout))
                {
                    _tracer.TraceWarning("Script execution timeout!");
                    isTimeout = true;
                    webRegistrationResult = WebRegistrationResult.Error;
                }

                // Any non-OK script result, for example FormNotFound, returns here without waiting
                // for a submission message.
                if (webRegistrationResult != WebRegistrationResult.OK)
                {
                    return webRegistrationResult;
                }

                _tracer.TraceInformation("Waiting for form submitted message");
                // This second wait consumes the Set from HandleMessageReceived, so a full
                // registration can block for about a minute.
                if (!scriptEvent.WaitOne(WebMessagReceivedTimeout))
                {
                    _tracer.TraceWarning("Web message receive timeout!");
                    isTimeout = true;
                    return WebRegistrationResult.Error;
                }

                // The stored message's error code decides the final result through
                // GetRegistrationResult.
                return GetRegistrationResult(registrationFormMessage.EnsureArgumentIsNotNull());
            }
            finally
            {
                // Unsubscribing here covers the early returns, the timeouts and any exception from
                // serialization or result mapping.
                _webMessageReceiver.OnRegistrationMessageReceived -= HandleMessageReceived;
            }
        });
    }

    /// <summary>
    /// Checks if web-registration form has been loaded
    /// </summary>
    public Task<bool> IsRegistrationFormLoadedAsync(bool isRuCountry, ProductEdition productEdition)
    {
        return Task.Run(() =>
        {
            _tracer.TraceMethodInfo($"is Ru: [{isRuCountry}]; product edition: [{productEdition}]");
            using var scriptEvent = new AutoResetEvent(false);
            bool isBitrixFormReady = false;

            void HandleResult(string result)
            {
                _tracer.TraceInformation($"Script execution 'IsBitrixFormReadyScript' completed with result: {result}");

                // Handle the result from JavaScript
                if (int.TryParse(result, out var resultValue) && resultValue is >= 0 and <= 1)
                {
                    // "1" means ready and "0" not ready; any other value logs a warning and
                    // reports not ready.
                    isBitrixFormReady = resultValue != 0;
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
            }

            // The home-edition flag is true only for ProductEdition.Home, and the country flag is
            // passed as given.
            Executers.InUiAsync(() => _browserControl.InvokeScriptFunction(IsBitrixFormReadyScript(isRuCountry, productEdition == ProductEdition.Home), HandleResult, true));

            // Wait for the script execution to complete
            if (!scriptEvent.WaitOne(JsExecutionTimeout))
            {
                // After a timeout the method still returns, reporting false unless the callback
                // has already written true.
                _tracer.TraceWarning("Script execution timeout!");
            }

            return isBitrixFormReady;
        });
    }

    /// <summary>
    /// The JSON is embedded directly as the call argument, giving setDataOnBitrixForm({...}).
    /// </summary>
    private string SetDataOnBitrixFormScript(string data)
    {
        return $"setDataOnBitrixForm({data})";
    }

    private string IsBitrixFormReadyScript(bool isRuForm, bool isHomeEdition)
    {
        // Flags become lowercase JavaScript literals; for example, a Ru form with a non-home
        // edition gives isBitrixFormReady(true, false).
        return $"isBitrixFormReady({(isRuForm ? "true" : "false")}, {(isHomeEdition ? "true" : "false")})";
    }

    private WebRegistrationResult GetRegistrationResult(RegistrationWebMessage webMessage)
    {
        _tracer.TraceInformation($"Retrieving registration result from web message: {webMessage.Dump()}");
        // Error 0 maps to OK and 1 to FormSubmitFailed. Any other code throws, which faults the
        // task returned by RegisterUserAsync.
        return webMessage.Error switch
        {
            0 => WebRegistrationResult.OK,
            1 => WebRegistrationResult.FormSubmitFailed,
            var error => throw new UnexpectedValueException(webMessage.Error),
        };
    }

    private readonly BrowserControl _browserControl;
    private readonly IWebMessageReceiver _webMessageReceiver;

    // Timeout for script execution
    private static readonly TimeSpan JsExecutionTimeout = TimeSpan.FromSeconds(30);
    /// <summary>
    /// This timeout applies only to the wait for the submission message, which starts after a
    /// successful script result.
    /// </summary>
    private static readonly TimeSpan WebMessagReceivedTimeout = TimeSpan.FromSeconds(30);

    private static readonly ComponentTracer _tracer = ComponentTracer.Get(NorveVia.Kart.UI.Tracing.TraceComponents.Registration);
}
