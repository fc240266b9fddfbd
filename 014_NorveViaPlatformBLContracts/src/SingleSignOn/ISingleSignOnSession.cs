using System;

namespace NorveVia.Platform.BL.Contracts.SingleSignOn;

/// <summary>
/// Interface for a single sign-on session.
/// </summary>
public interface ISingleSignOnSession : IDisposable
{
    /// <summary>
    /// Returns the address where the session is opened.
    /// </summary>
    Uri ListeningAddress { get; }
    
    /// <summary>
    /// Cancels the session.
    /// </summary>
    void CancelLogin();
}
