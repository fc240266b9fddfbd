/*
 * A message dispatcher with explicit client registration and unregistration.
 */
namespace NorveVia.UI.Platform.Services.Settings
{

public interface IPragueMessageDispatcher : IMessageDispatcher
{
    void RegisterClient();
    void Unregister();
}

} // NorveVia.UI.Platform.Services.Settings
