using System;
using System.Windows;

namespace NorveVia.UI.Core.Services.Statistics;

/// <summary>
/// Attached properties that mark a control or view for the UI event statistics: the statistics
/// provider and handlers only read them, nothing here reacts to a change.
/// </summary>
public static class UiEventStatisticsBehaviour
{
    /// <summary>
    /// The statistics name of a control; when set it takes precedence over command-based naming.
    /// </summary>
    public static readonly DependencyProperty NameProperty = DependencyProperty.RegisterAttached("Name", typeof(string), typeof(UiEventStatisticsBehaviour));

    public static string GetName(DependencyObject obj) => (string)obj.GetValue(NameProperty);

    public static void SetName(DependencyObject obj, string value) => obj.SetValue(NameProperty, value);

    /// <summary>
    /// The view file name sent with a named control; unset, the XAML file the control came from is used.
    /// </summary>
    public static readonly DependencyProperty ViewFileNameProperty = DependencyProperty.RegisterAttached("ViewFileName", typeof(string), typeof(UiEventStatisticsBehaviour));

    public static string GetViewFileName(DependencyObject obj) => (string)obj.GetValue(ViewFileNameProperty);

    public static void SetViewFileName(DependencyObject obj, string value) => obj.SetValue(ViewFileNameProperty, value);

    /// <summary>
    /// Marks a control whose clicks are built but sent as ignored.
    /// </summary>
    public static readonly DependencyProperty IgnoreProperty = DependencyProperty.RegisterAttached("Ignore", typeof(bool), typeof(UiEventStatisticsBehaviour), new PropertyMetadata(false));

    public static bool GetIgnore(DependencyObject obj) => (bool)obj.GetValue(IgnoreProperty);

    public static void SetIgnore(DependencyObject obj, bool value) => obj.SetValue(IgnoreProperty, value);

    /// <summary>
    /// The command type recorded with a command click.
    /// </summary>
    public static readonly DependencyProperty CommandTypeProperty = DependencyProperty.RegisterAttached("CommandType", typeof(Enum), typeof(UiEventStatisticsBehaviour));

    public static Enum GetCommandType(DependencyObject obj) => (Enum)obj.GetValue(CommandTypeProperty);

    public static void SetCommandType(DependencyObject obj, Enum value) => obj.SetValue(CommandTypeProperty, value);

    /// <summary>
    /// The system command a control stands for (such as back navigation) when it has no command of its own.
    /// </summary>
    public static readonly DependencyProperty SystemCommandTypeProperty = DependencyProperty.RegisterAttached("SystemCommandType", typeof(SystemCommandType), typeof(UiEventStatisticsBehaviour), new PropertyMetadata(SystemCommandType.None));

    public static SystemCommandType GetSystemCommandType(DependencyObject obj) => (SystemCommandType)obj.GetValue(SystemCommandTypeProperty);

    public static void SetSystemCommandType(DependencyObject obj, SystemCommandType value) => obj.SetValue(SystemCommandTypeProperty, value);

    /// <summary>
    /// The enum value appended to a view's page navigation event.
    /// </summary>
    public static readonly DependencyProperty ControlEnumKeyProperty = DependencyProperty.RegisterAttached("ControlEnumKey", typeof(Enum), typeof(UiEventStatisticsBehaviour));

    public static Enum GetControlEnumKey(DependencyObject obj) => (Enum)obj.GetValue(ControlEnumKeyProperty);

    public static void SetControlEnumKey(DependencyObject obj, Enum value) => obj.SetValue(ControlEnumKeyProperty, value);
}
