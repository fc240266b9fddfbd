using System.Windows;

namespace NorveVia.UI.Core.Services.Statistics;

/// <summary>
/// Attached properties that views set on controls to shape the UI event statistics read from them;
/// an unset property reads as its default (null, false or SystemCommandType.None).
/// </summary>
public static class UiEventStatisticsBehaviour
{
    public static readonly DependencyProperty NameProperty = DependencyProperty.RegisterAttached(
        "Name", typeof(string), typeof(UiEventStatisticsBehaviour));

    public static string GetName(DependencyObject obj) => (string)obj.GetValue(NameProperty);
    public static void SetName(DependencyObject obj, string value) => obj.SetValue(NameProperty, value);

    public static readonly DependencyProperty IgnoreProperty = DependencyProperty.RegisterAttached(
        "Ignore", typeof(bool), typeof(UiEventStatisticsBehaviour), new PropertyMetadata(false));

    public static bool GetIgnore(DependencyObject obj) => (bool)obj.GetValue(IgnoreProperty);
    public static void SetIgnore(DependencyObject obj, bool value) => obj.SetValue(IgnoreProperty, value);

    public static readonly DependencyProperty ViewFileNameProperty = DependencyProperty.RegisterAttached(
        "ViewFileName", typeof(string), typeof(UiEventStatisticsBehaviour));

    public static string GetViewFileName(DependencyObject obj) => (string)obj.GetValue(ViewFileNameProperty);
    public static void SetViewFileName(DependencyObject obj, string value) => obj.SetValue(ViewFileNameProperty, value);

    public static readonly DependencyProperty CommandTypeProperty = DependencyProperty.RegisterAttached(
        "CommandType", typeof(Enum), typeof(UiEventStatisticsBehaviour));

    public static Enum GetCommandType(DependencyObject obj) => (Enum)obj.GetValue(CommandTypeProperty);
    public static void SetCommandType(DependencyObject obj, Enum value) => obj.SetValue(CommandTypeProperty, value);

    public static readonly DependencyProperty SystemCommandTypeProperty = DependencyProperty.RegisterAttached(
        "SystemCommandType", typeof(SystemCommandType), typeof(UiEventStatisticsBehaviour), new PropertyMetadata(SystemCommandType.None));

    public static SystemCommandType GetSystemCommandType(DependencyObject obj) => (SystemCommandType)obj.GetValue(SystemCommandTypeProperty);
    public static void SetSystemCommandType(DependencyObject obj, SystemCommandType value) => obj.SetValue(SystemCommandTypeProperty, value);

    public static readonly DependencyProperty ControlEnumKeyProperty = DependencyProperty.RegisterAttached(
        "ControlEnumKey", typeof(Enum), typeof(UiEventStatisticsBehaviour));

    public static Enum GetControlEnumKey(DependencyObject obj) => (Enum)obj.GetValue(ControlEnumKeyProperty);
    public static void SetControlEnumKey(DependencyObject obj, Enum value) => obj.SetValue(ControlEnumKeyProperty, value);
}
