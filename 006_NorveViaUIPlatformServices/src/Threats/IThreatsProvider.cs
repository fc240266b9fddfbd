/*
 * Looks up a threat by id and returns an Option that may be empty.
 */
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.UI.Platform.Services.Threats
{

public interface IThreatsProvider
{
    Option<Threat> GetThreat(ulong threatId);
}

} // NorveVia.UI.Platform.Services.Threats
