/*
 * Accepts WebMessage objects and exposes an event that carries RegistrationWebMessage values to
 * registration subscribers.
 */
using System;
using NorveVia.UI.Core.Browser;

namespace NorveVia.Kart.UI.Registration.Services
{
    public interface IWebMessageReceiver
    {
        void OnWebMessageReceived(WebMessage message);

        event Action<RegistrationWebMessage> OnRegistrationMessageReceived;
    }
}
