/*
 * Markup extension that returns, as the XAML property value, one boolean from OperatingSystemInfo
 * chosen by CheckType. It returns a plain boxed bool, not a binding, so the value is fixed when
 * XAML asks for it.
 */
using System.Windows.Markup;

using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.SystemInfo;

namespace NorveVia.UI.Core.Visuals.AttachedBehaviors;

/// <summary>
/// Allows to execute binding only for some Windows versions
/// https://stackoverflow.com/questions/48969926/is-there-any-kind-of-versioncheck-extension-in-wpf-xaml
/// https://stackoverflow.com/questions/10460009/answer/33935785
/// <code>
/// &lt;ListBoxItem
///     Height="36"
///     Margin="0,0,0,4"
///     IsEnabled="{klVisuals:WindowsVersionCheckExtension CheckType=IsWin10OrHigher}" /&gt;
/// </code>
/// </summary>
public sealed class WindowsVersionCheckExtension : MarkupExtension
{
    /// <summary>
    /// If this is not set in XAML, it keeps the enum default, IsWin11OrHigher.
    /// </summary>
    public WindowsVersionCheckType CheckType { get; set; }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // Any value outside the five named members, such as a cast integer, throws
        // UnexpectedValueException.
        return CheckType switch
        {
            WindowsVersionCheckType.IsWin11OrHigher => OperatingSystemInfo.IsWin11OrHigher,
            WindowsVersionCheckType.IsWin7OrHigher => OperatingSystemInfo.IsWin7OrHigher,
            WindowsVersionCheckType.IsWin8OrHigher => OperatingSystemInfo.IsWin8OrHigher,
            WindowsVersionCheckType.IsWin10OrHigher => OperatingSystemInfo.IsWin10OrHigher,
            WindowsVersionCheckType.IsWin10Rs6OrHigher => OperatingSystemInfo.IsWin10Rs6OrHigher,
            _ => throw new UnexpectedValueException(CheckType)
        };
    }
}
