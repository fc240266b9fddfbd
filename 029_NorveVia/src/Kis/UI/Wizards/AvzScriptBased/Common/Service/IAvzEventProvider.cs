using System;

namespace NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service
{
    /// <summary>
    /// Tells the privacy cleaner pages how the entered credentials were processed.
    /// </summary>
    public interface IAvzEventProvider
    {
        event Action<AvzPageCommandResult> CredentialsProcessed;
    }
}
