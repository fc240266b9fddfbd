/*
 * Tries to set global credentials for a URL, returning success as a bool.
 */
using System;

namespace NorveVia.UI.Core.Browser.ControlOptions;

public interface ISystemCredentialsManager
{
    bool TrySetGlobalCredentials(Uri url);
}
