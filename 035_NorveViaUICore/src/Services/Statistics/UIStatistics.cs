/*
 * Defines three WPF attached properties that any DependencyObject can carry: a free-text Info
 * string, a Name string and a policy enum. Each is read and written through its static Get/Set
 * pair, which call GetValue and SetValue on the element.
 */
using System.Windows;

namespace NorveVia.UI.Core.Services.Statistics;

/// <summary>
/// Values for the Policy attached property. Auto is the registered default, so an element with no
/// Policy set reads as Auto.
/// </summary>
public enum UIStatisticsPolicy
{
    Auto,
    Skip,
    Include
}
public static class UIStatistics
{
    /// <summary>
    /// Registered without metadata, so an element with no Info set reads back null, the default for
    /// a string property.
    /// </summary>
    public static readonly DependencyProperty InfoProperty = DependencyProperty.RegisterAttached(
        "Info",
        typeof(string),
        typeof(UIStatistics));

    public static void SetInfo(DependencyObject element, string value)
    {
        element.SetValue(InfoProperty, value);
    }

    public static string GetInfo(DependencyObject element)
    {
        return (string)element.GetValue(InfoProperty);
    }

    public static readonly DependencyProperty NameProperty = DependencyProperty.RegisterAttached(
        "Name",
        typeof(string),
        typeof(UIStatistics));

    public static string GetName(DependencyObject obj)
    {
        return (string)obj.GetValue(NameProperty);
    }

    public static void SetName(DependencyObject obj, string value)
    {
        obj.SetValue(NameProperty, value);
    }

    public static readonly DependencyProperty PolicyProperty = DependencyProperty.RegisterAttached(
        "Policy",
        typeof(UIStatisticsPolicy),
        typeof(UIStatistics),
        new PropertyMetadata(UIStatisticsPolicy.Auto));

    public static UIStatisticsPolicy GetPolicy(DependencyObject obj)
    {
        return (UIStatisticsPolicy)obj.GetValue(PolicyProperty);
    }

    public static void SetPolicy(DependencyObject obj, UIStatisticsPolicy value)
    {
        obj.SetValue(PolicyProperty, value);
    }

}
