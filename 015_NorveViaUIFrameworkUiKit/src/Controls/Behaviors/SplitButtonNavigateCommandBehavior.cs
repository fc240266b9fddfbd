/*
 * Navigation behavior for SplitButton that takes its command from SplitButton.CommandProperty. It
 * shows the 16-size external-link icon through ContextMenuButton.IconProperty and puts the
 * previous icon back with the base RestoreIcon.
 */
using System.Windows;
using NorveVia.UI.Framework.UiKit.Icons;

namespace NorveVia.UI.Framework.UiKit.Controls.Behaviors;

/// <summary>
/// Behavior для добавление поведения навигации к <see cref="SplitButton"/>.
/// </summary>
public sealed class SplitButtonNavigateCommandBehavior : BaseNavigateCommandBehavior<SplitButton, SplitButtonNavigateCommandBehavior>
{
    protected override DependencyProperty CommandProperty =>
        SplitButton.CommandProperty;

    protected override void AddIcon() =>
        ApplyIcon(ContextMenuButton.IconProperty, UIKitIcon_16.LinkExternal);

    protected override void RemoveIcon() => RestoreIcon();
}
