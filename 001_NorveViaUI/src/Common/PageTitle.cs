/*
 * Attached properties let a page, or any element inside it, describe the page header: its title
 * text, whether the title shows, an optional command with a UIKitIcon_24 icon, and extra header
 * content. RedefinedTitle lets a nested element override the title by writing its value into the
 * Title of each UserControl among its visual parents. When the element is not loaded yet, it waits
 * for the Loaded event, because the parent chain can only be reached once the element is in the
 * tree. AdditionalTitleContent gets its DataContext bound to the host element's DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Icons;

namespace NorveVia.UI.Common;

public sealed class PageTitle
{
    public static readonly DependencyProperty TitleProperty =
        DependencyProperty.RegisterAttached("Title", typeof(string), typeof(PageTitle));

    /// <summary>
    /// Defaults to true, so a title shows unless an element opts out.
    /// </summary>
    public static readonly DependencyProperty IsTitleVisibleProperty =
        DependencyProperty.RegisterAttached("IsTitleVisible", typeof(bool), typeof(PageTitle),
            new PropertyMetadata(true));

    public static readonly DependencyProperty TitleCommandProperty =
        DependencyProperty.RegisterAttached("TitleCommand", typeof(ICommand), typeof(PageTitle));

    public static readonly DependencyProperty TitleCommandIconProperty =
        DependencyProperty.RegisterAttached("TitleCommandIcon", typeof(UIKitIcon_24), typeof(PageTitle));

    public static readonly DependencyProperty RedefinedTitleProperty =
        DependencyProperty.RegisterAttached("RedefinedTitle", typeof(string), typeof(PageTitle),
            new PropertyMetadata(null, OnRedefinedTitlePropertyChanged!));

    public static readonly DependencyProperty AdditionalTitleContentProperty =
        DependencyProperty.RegisterAttached("AdditionalTitleContent", typeof(FrameworkElement), typeof(PageTitle),
            new PropertyMetadata(null, OnAdditionalTitleContentChanged!));

    public static string GetTitle(DependencyObject o)
    {
        return (string)o.GetValue(TitleProperty);
    }

    public static void SetTitle(DependencyObject o, string value)
    {
        o.SetValue(TitleProperty, value);
    }

    public static bool GetIsTitleVisible(DependencyObject o)
    {
        return (bool)o.GetValue(IsTitleVisibleProperty);
    }

    public static void SetIsTitleVisible(DependencyObject o, bool value)
    {
        o.SetValue(IsTitleVisibleProperty, value);
    }

    public static ICommand GetTitleCommand(DependencyObject obj)
    {
        return (ICommand)obj.GetValue(TitleCommandProperty);
    }

    public static void SetTitleCommand(DependencyObject obj, ICommand value)
    {
        obj.SetValue(TitleCommandProperty, value);
    }

    public static UIKitIcon_24 GetTitleCommandIcon(DependencyObject obj)
    {
        return (UIKitIcon_24)obj.GetValue(TitleCommandIconProperty);
    }

    public static void SetTitleCommandIcon(DependencyObject obj, UIKitIcon_24 value)
    {
        obj.SetValue(TitleCommandIconProperty, value);
    }

    private static void OnRedefinedTitlePropertyChanged(
        DependencyObject d, 
        DependencyPropertyChangedEventArgs e)
    {
        // Null values are ignored, so clearing RedefinedTitle leaves the title already written to
        // the parents; elements that are not a FrameworkElement are ignored too.
        if (e.NewValue is not null && d is FrameworkElement dependencyObject)
        {
            // The closure captures the new value from this change, and the write is handed to
            // Executers.InUiAsync.
            var applyTitle = () => Executers.InUiAsync(() =>
            {
                foreach (var userControl in d.FindVisualParents<UserControl>())
                {
                    // SetCurrentValue changes the value without clearing a binding set on the
                    // UserControl's Title.
                    userControl.SetCurrentValue(TitleProperty, e.NewValue);
                }
            });

            // A loaded element applies the title at once; otherwise the update waits for the first
            // Loaded event.
            if (dependencyObject.IsLoaded)
            {
                applyTitle();
            }
            else
            {
                void OnLoaded(object sender, RoutedEventArgs args)
                {
                    applyTitle();
                    if (sender is FrameworkElement fe)
                    {
                        // The handler detaches itself, so a later reload does not write the title
                        // again.
                        fe.Loaded -= OnLoaded;
                    }
                }

                dependencyObject.Loaded += OnLoaded;
            }
        }
    }

    public static void SetRedefinedTitle(DependencyObject element, string? value)
    {
        element.SetValue(RedefinedTitleProperty, value);
    }

    public static string? GetRedefinedTitle(DependencyObject element)
    {
        return (string?)element.GetValue(RedefinedTitleProperty);
    }

    private static void OnAdditionalTitleContentChanged(
        DependencyObject d,
        DependencyPropertyChangedEventArgs e)
    {
        // Binding happens only when the content is a FrameworkElement and the host is also a
        // FrameworkElement; other values are stored without a binding.
        if (e.NewValue is FrameworkElement frameworkElement && 
            d is FrameworkElement dependencyObject)
        {
            // A OneWay binding with the host as Source keeps the content's DataContext in step
            // with the host's DataContext, wherever the content is later placed.
            frameworkElement.SetBinding(FrameworkElement.DataContextProperty, new Binding
            {
                Source = dependencyObject,
                Path = new PropertyPath("DataContext"),
                Mode = BindingMode.OneWay,
            });
        }
    }

    public static FrameworkElement? GetAdditionalTitleContent(DependencyObject o)
    {
        return (FrameworkElement)o.GetValue(AdditionalTitleContentProperty);
    }

    public static void SetAdditionalTitleContent(DependencyObject o, FrameworkElement value)
    {
        o.SetValue(AdditionalTitleContentProperty, value);
    }
}
