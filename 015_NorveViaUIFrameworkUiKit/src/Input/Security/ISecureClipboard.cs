/*
 * Declares a clipboard contract whose Copy takes a cleanup mode that defaults to Timer, and which
 * raises OnClipboardCleared.
 */
using System;

namespace NorveVia.UI.Framework.UiKit.Input.Security;

public interface ISecureClipboard
{
    event Action OnClipboardCleared;
    void Copy(string content, SecureClipboardCleanupMode mode = SecureClipboardCleanupMode.Timer);

    string GetClipboardContent();
}

public enum SecureClipboardCleanupMode
{
    None,
    Timer,
}
