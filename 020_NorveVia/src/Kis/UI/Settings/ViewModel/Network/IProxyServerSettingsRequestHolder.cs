/*
 * Hands out an interaction request typed as a plain object, and can raise that request.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    public interface IProxyServerSettingsRequestHolder
    {
        object GetInteractionRequest();

        void RaiseInteractionRequest();
    }
}
