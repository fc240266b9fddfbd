/*
 * Declares a manager that registers and unregisters secure input clients and reports whether
 * secure input is available; clients get key press and release actions and return a bool.
 */
namespace NorveVia.UI.Framework.UiKit.Input.Security;

public interface ISecureInputClient
{
    bool HandleKeyPress(SecureInputAction inputAction);

    bool HandleKeyRelease(SecureInputAction inputAction);
}

public interface ISecureInputManager
{
    bool IsSecureInputAvailable { get; }

    void RegisterClient(ISecureInputClient secureInputClient);

    void UnregisterClient(ISecureInputClient secureInputClient);
}
