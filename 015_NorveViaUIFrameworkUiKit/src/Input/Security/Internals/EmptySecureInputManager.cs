namespace NorveVia.UI.Framework.UiKit.Input.Security.Internals;

/// <summary>
/// The manager of a product without protected input: it is never available and sends no keys.
/// </summary>
public sealed class EmptySecureInputManager : ISecureInputManager
{
    public bool IsSecureInputAvailable => false;

    public void RegisterClient(ISecureInputClient secureInputClient)
    {
    }

    public void UnregisterClient(ISecureInputClient secureInputClient)
    {
    }
}
