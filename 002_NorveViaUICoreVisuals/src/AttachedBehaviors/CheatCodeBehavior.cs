/*
 * Watches a window's KeyDown events and runs a command when the typed letters spell one of the
 * codes attached through CheatCodeCollection. OnAttached subscribes the handler and OnDetaching
 * unsubscribes it; in between, _isActive and _userInput hold the progress of a partial code. Each
 * letter gets its case from Caps Lock and Shift and is appended while the input remains a prefix
 * of some code. A non-letter key or a letter that fits no code clears the progress, and a full
 * match clears it and then runs the command if CanExecute allows.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;

namespace NorveVia.UI.Core.Visuals.AttachedBehaviors;

public sealed class CheatCodeBehavior : Behavior<Window, CheatCodeBehavior>
{
    public static readonly DependencyProperty CheatCodeCollectionProperty = DependencyProperty.RegisterAttached(
        "CheatCodeCollection",
        typeof(CheatCodeItemCollection),
        typeof(CheatCodeBehavior));

    public static CheatCodeItemCollection? GetCheatCodeCollection(DependencyObject obj)
    {
        return (CheatCodeItemCollection)obj.GetValue(CheatCodeCollectionProperty);
    }

    public static void SetCheatCodeCollection(DependencyObject obj, CheatCodeItemCollection value)
    {
        obj.SetValue(CheatCodeCollectionProperty, value);
    }

    protected override void OnAttached()
    {
        base.OnAttached();

        Guard.IsNotNull(AssociatedObject);

        AssociatedObject.KeyDown += OnKeyDown;
    }

    protected override void OnDetaching()
    {
        Guard.IsNotNull(AssociatedObject);

        AssociatedObject.KeyDown -= OnKeyDown;

        base.OnDetaching();
    }

    private void OnKeyDown(object sender, KeyEventArgs e)
    {
        Guard.IsNotNull(AssociatedObject);

        CheatCodeItemCollection cheatCodes = GetCheatCodeCollection(AssociatedObject);
        bool checkResult = cheatCodes!.All(x => !string.IsNullOrWhiteSpace(x.CheatCode) && x.CheatCommand is not null);

        if (!checkResult)
        {
            Guard.Fail("Not all cheat codes declared correctly.");
        }

        // Combinations with Ctrl, Alt or Windows are ignored without clearing progress.
        if (Keyboard.Modifiers is not (ModifierKeys.None or ModifierKeys.Shift))
        {
            return;
        }

        if (e.Key is < Key.A or > Key.Z)
        {
            // not letter key, bad input
            ResetActiveState();
            return;
        }

        char symbol = e.Key.ToString()[0];

        // Caps Lock decides the case and Shift flips it: with Caps on and Shift held, key A gives
        // 'a'; with Caps off and Shift held, it gives 'A'.
        bool capsLockState = (Keyboard.GetKeyStates(Key.CapsLock) & KeyStates.Toggled) == KeyStates.Toggled;
        if (Keyboard.Modifiers == ModifierKeys.Shift)
        {
            capsLockState = !capsLockState;
        }

        if (!capsLockState)
        {
            symbol = char.ToLower(symbol, CultureInfo.InvariantCulture);
        }

        bool isFistSymbol = cheatCodes!.Any(x => symbol == x.CheatCode[0]);
        if (!_isActive && !isFistSymbol)
        {
            // key sequence doesn't start from one of cheat code first symbols, we can skip it
            return;
        }

        _userInput += symbol;

        // For example, with codes "abc" and "abd", both still match after "ab"; a following 'x'
        // matches neither, so the input resets and that 'x' is dropped.
        bool haveOtherCodes = cheatCodes!.Any(x => x.CheatCode.StartsWith(_userInput));

        if (!haveOtherCodes)
        {
            ResetActiveState();
        }
        else
        {
            _isActive = true;

            CheatCodeItem? cheatCode = cheatCodes!.GuardedSingleOrDefault(x => x.CheatCode.Equals(_userInput, StringComparison.InvariantCulture));
            if (cheatCode is not null)
            {
                // Progress is cleared before the command runs, so the next key press starts from
                // empty input.
                ResetActiveState();

                if (cheatCode.CheatCommand.CanExecute(null))
                {
                    cheatCode.CheatCommand.Execute(null);
                }
            }
        }
    }

    private void ResetActiveState()
    {
        _isActive = false;
        _userInput = string.Empty;
    }

    private bool _isActive;
    private string _userInput = string.Empty;
}
