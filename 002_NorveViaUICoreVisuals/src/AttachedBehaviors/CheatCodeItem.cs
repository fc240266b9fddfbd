/*
 * Pairs a code string with a command: the command is a dependency property so markup can bind it,
 * while CheatCode is a plain string that starts empty.
 */
using System.Windows;
using System.Windows.Input;

namespace NorveVia.UI.Core.Visuals.AttachedBehaviors;

public sealed class CheatCodeItem : FrameworkElement
{
    public static readonly DependencyProperty CheatCommandProperty = DependencyProperty.Register("CheatCommand", typeof(ICommand), typeof(CheatCodeItem));

    public string CheatCode { get; set; } = string.Empty;

    public ICommand? CheatCommand
    {
        get => (ICommand)GetValue(CheatCommandProperty);

        set => SetValue(CheatCommandProperty, value);
    }
}
