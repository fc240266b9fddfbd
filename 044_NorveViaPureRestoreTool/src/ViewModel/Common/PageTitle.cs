/*
 * Defines WPF attached properties that carry a page's title, a title command, extra title content
 * and a redefined title. The first three only store values for whatever binds to them. Setting
 * RedefinedTitle on an element copies the value into Title on every enclosing UserControl. The
 * copy is deferred to the UI dispatcher at ContextIdle priority and, for an element not yet
 * loaded, until its first Loaded event.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Pure.RestoreTool.ViewModel.Common
{
    /// <summary>
    /// Позволяет задать заголовок страницы
    /// </summary>
    public class PageTitle
    {
        /// <summary>
        /// Registered without metadata, so an unset Title reads as null.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.RegisterAttached("Title", typeof(string), typeof(PageTitle));

        public static string GetTitle(DependencyObject o)
        {
            return (string) o.GetValue(TitleProperty);
        }

        public static void SetTitle(DependencyObject o, string value)
        {
            o.SetValue(TitleProperty, value);
        }

        public static readonly DependencyProperty TitleCommandProperty =
            DependencyProperty.RegisterAttached("TitleCommand", typeof(ICommand), typeof(PageTitle));

        public static ICommand GetTitleCommand(DependencyObject obj)
        {
            return (ICommand) obj.GetValue(TitleCommandProperty);
        }

        public static void SetTitleCommand(DependencyObject obj, ICommand value)
        {
            obj.SetValue(TitleCommandProperty, value);
        }

        /// <summary>
        /// The only property here with a change callback; its default is null, so the callback runs
        /// only for an explicit assignment.
        /// </summary>
        public static readonly DependencyProperty RedefinedTitleProperty =
            DependencyProperty.RegisterAttached("RedefinedTitle", typeof(string), typeof(PageTitle), new PropertyMetadata(null, OnRedefinedTitlePropertyChanged ));

        private static void OnRedefinedTitlePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Setting the redefined title to null leaves the titles already copied to parent
            // UserControls unchanged.
            if (e.NewValue == null) return;
            // Only a FrameworkElement has IsLoaded and Loaded, which the deferral below depends
            // on; other objects are ignored.
            if (!(d is FrameworkElement fe)) return;
            // Runs at ContextIdle so the visual tree is built when parents are looked up. Every
            // UserControl ancestor gets the value, not just the nearest one. SetCurrentValue keeps
            // any binding already set on Title instead of replacing it.
            Action applyTitle = () => Executers.InUiAsync(() =>
                {
                    var userControls = d.FindVisualParents<UserControl>();
                    foreach (var userControl in userControls)
                    {
                        userControl.SetCurrentValue(TitleProperty, e.NewValue);
                    }
                }, System.Windows.Threading.DispatcherPriority.ContextIdle);
            // An element that is not yet loaded has no visual parents, so the title is applied on
            // its first Loaded event instead.
            if (fe.IsLoaded)
            {
                applyTitle();
            }
            else
            {
                // The handler is declared as null first so the lambda can refer to itself and
                // unsubscribe after one run.
                RoutedEventHandler onLoaded = null;

                onLoaded = (object sender, RoutedEventArgs args) =>
                {
                    applyTitle();
                    ((FrameworkElement)sender).Loaded-= onLoaded;
                };

                fe.Loaded += onLoaded;
            }
        }

        public static void SetRedefinedTitle(DependencyObject element, string value)
        {
            element.SetValue(RedefinedTitleProperty, value);
        }

        public static string GetRedefinedTitle(DependencyObject element)
        {
            return (string) element.GetValue(RedefinedTitleProperty);
        }

        public static readonly DependencyProperty AdditionalTitleContentProperty =
            DependencyProperty.RegisterAttached("AdditionalTitleContent", typeof(FrameworkElement), typeof(PageTitle));

        public static FrameworkElement GetAdditionalTitleContent(DependencyObject o)
        {
            return (FrameworkElement) o.GetValue(AdditionalTitleContentProperty);
        }

        public static void SetAdditionalTitleContent(DependencyObject o, FrameworkElement value)
        {
            o.SetValue(AdditionalTitleContentProperty, value);
        }
    }
}
