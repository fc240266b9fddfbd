/*
 * Declares a content control with two bool dependency properties, AnimationEnabled (default true)
 * and IsHeaderCollapsed (default false). Their effect comes only from whatever style and template
 * are applied to the control.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.MainWindow.UserControls.PanelControls
{
  public class HeaderPanel : ContentControl
  {
    public static readonly DependencyProperty AnimationEnabledProperty;
    public static readonly DependencyProperty IsHeaderCollapsedProperty;

    static HeaderPanel()
    {
      AnimationEnabledProperty = DependencyProperty.Register("AnimationEnabled", typeof (bool), typeof (HeaderPanel), new PropertyMetadata(true));
      IsHeaderCollapsedProperty = DependencyProperty.Register("IsHeaderCollapsed", typeof (bool), typeof (HeaderPanel), new PropertyMetadata(false));
      // Keys the default style to HeaderPanel itself, so the theme style for this type supplies
      // the template instead of the ContentControl one.
      FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof (HeaderPanel), new FrameworkPropertyMetadata(typeof (HeaderPanel)));
    }

    public bool AnimationEnabled
    {
      get => (bool) GetValue(AnimationEnabledProperty);
      set => SetValue(AnimationEnabledProperty, value);
    }

    public bool IsHeaderCollapsed
    {
      get => (bool) GetValue(IsHeaderCollapsedProperty);
      set => SetValue(IsHeaderCollapsedProperty, value);
    }
  }
}
