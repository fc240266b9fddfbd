using System.Windows.Input;

namespace NorveVia.UI.Framework.UiKit.Input.Security;

/// <summary>
/// One protected key event: the key, and the character it types when it types one.
/// </summary>
public readonly struct SecureInputAction
{
    public SecureInputAction(Key key, char? character)
    {
        Key = key;
        Character = character;
    }

    public Key Key { get; }

    public char? Character { get; }
}
