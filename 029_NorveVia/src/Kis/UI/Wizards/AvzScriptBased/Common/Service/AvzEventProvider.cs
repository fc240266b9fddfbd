using System;

namespace NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service
{
    /// <summary>
    /// Hands the result of a credentials check from the view model to the pages that subscribed.
    /// </summary>
    public sealed class AvzEventProvider : IAvzEventProvider
    {
        public event Action<AvzPageCommandResult> CredentialsProcessed;

        public void ProcessCredentials(AvzPageCommandResult result) => CredentialsProcessed?.Invoke(result);
    }
}
