/*
 * Parses each browser web message as a RegistrationWebMessage and passes it to subscribers of
 * OnRegistrationMessageReceived. If no handler is attached, the parsed message is dropped.
 */
using System;
using System.Text.Json;

using NorveVia.Kart.UI.Tracing;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Registration.Services;

/// <summary>
/// Implements the <see cref="IWebMessageReceiver"/> interface and receives web messages.
/// </summary>
/// <seealso cref="IWebMessageReceiver"/>
public sealed class WebMessageReceiver : BaseLogic, IWebMessageReceiver
{
    public event Action<RegistrationWebMessage>? OnRegistrationMessageReceived;

    public void OnWebMessageReceived(WebMessage message)
    {
        try
        {
            // The JSON literal null yields null and gets a warning. Malformed JSON throws and is
            // caught below, so no exception reaches the caller.
            var registrationWebMessage = JsonSerializer.Deserialize<RegistrationWebMessage>(message.JsonMessage);

            if (registrationWebMessage is null)
            {
                Tracer.TraceWarning($"Failed to deserialize web message: {message.JsonMessage}");
                return;
            }

            // The handlers run inside the try, so an exception thrown by a subscriber is also
            // caught. It is then traced as a deserialization error.
            OnRegistrationMessageReceived?.Invoke(registrationWebMessage);
        }
        catch (Exception ex)
        {
            Tracer.TraceError($"Exception on deserialization web message: {message.JsonMessage}{Environment.NewLine}{ex}");
        }
    }
}
