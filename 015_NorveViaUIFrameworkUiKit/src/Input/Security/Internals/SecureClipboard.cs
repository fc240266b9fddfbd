using System;
using System.Windows;
using System.Windows.Threading;

namespace NorveVia.UI.Framework.UiKit.Input.Security.Internals;

/// <summary>
/// Copies secrets to the clipboard and, in timer mode, clears them after a while if the clipboard
/// still holds them; a clipboard the user has since filled with something else is left alone.
/// </summary>
public sealed class SecureClipboard : ISecureClipboard
{
    /// <summary>
    /// How long a copied secret stays on the clipboard in timer mode.
    /// </summary>
    public static readonly TimeSpan CleanupDelay = TimeSpan.FromSeconds(30);

    private DispatcherTimer _timer;
    private string _content;

    public event Action OnClipboardCleared;

    public void Copy(string content, SecureClipboardCleanupMode mode = SecureClipboardCleanupMode.Timer)
    {
        _timer?.Stop();
        _content = content ?? string.Empty;
        Clipboard.SetText(_content);

        if (mode != SecureClipboardCleanupMode.Timer)
        {
            return;
        }

        _timer = new DispatcherTimer { Interval = CleanupDelay };
        _timer.Tick += (_, _) => Cleanup();
        _timer.Start();
    }

    public string GetClipboardContent() => Clipboard.ContainsText() ? Clipboard.GetText() : string.Empty;

    private void Cleanup()
    {
        _timer?.Stop();
        _timer = null;
        if (GetClipboardContent() == _content)
        {
            Clipboard.Clear();
            OnClipboardCleared?.Invoke();
        }

        _content = null;
    }
}
