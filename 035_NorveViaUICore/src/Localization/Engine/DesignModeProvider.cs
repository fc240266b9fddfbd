using System.ComponentModel;
using System.Windows;

namespace NorveVia.UI.Core.Localization.Engine;

/// <summary>
/// Tells whether the code runs inside a XAML designer, where localization values are kept in
/// files instead of memory (LocalizationPropertyHolder).
/// </summary>
internal static class DesignModeProvider
{
    public static bool IsInDesignMode => DesignerProperties.GetIsInDesignMode(new DependencyObject());
}
