/*
 * Defines a templated window frame and its caption buttons. WindowFrame holds ResizeMode and
 * WindowState as its own dependency properties. After its template is applied, the template's
 * PART_Header can drag the window and maximize it on double click. An attached ShowHelpButton
 * value set on an element inside a window is copied to that window. WindowFrameButton follows its
 * window's WindowState through a binding made after the button loads.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using NorveVia.UI.Framework.UiKit.Controls.Behaviors;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;
namespace NorveVia.UI.Core.Visuals.Controls.WindowFrame
{
	public class WindowFrame : ContentControl
    {
		#region Properties, Indexers

		public ResizeMode ResizeMode
        {
            get { return (ResizeMode)GetValue(ResizeModeProperty); }
            set { SetValue(ResizeModeProperty, value); }
        }

        public static bool GetShowHelpButton(DependencyObject obj)
        {
            return (bool)obj.GetValue(ShowHelpButtonProperty);
        }

        public static void SetShowHelpButton(DependencyObject obj, bool value)
        {
            obj.SetValue(ShowHelpButtonProperty, value);
        }

        private static void OnShowHelpButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Returning for a Window stops recursion: the copy below sets the property on the
            // window, which raises this callback again with the window as d.
            if (d is Window)
                return;
            var window = Window.GetWindow(d);
            // The window is looked up only when the value changes; if the element is not inside a
            // window at that moment, nothing is copied and the window keeps its own value.
            if (window is null)
                return;
            SetShowHelpButton(window, (bool)e.NewValue);
        }

        public WindowState WindowState
        {
            get { return (WindowState)GetValue(WindowStateProperty); }
            set { SetValue(WindowStateProperty, value); }
        }
        #endregion

        #region Constants

		public static readonly DependencyProperty ResizeModeProperty =
          DependencyProperty.Register("ResizeMode", typeof(ResizeMode), typeof(WindowFrame));

        public static readonly DependencyProperty ShowHelpButtonProperty =
          DependencyProperty.RegisterAttached("ShowHelpButton", typeof(bool), typeof(WindowFrame), new PropertyMetadata(OnShowHelpButtonChanged));
        
        public static readonly DependencyProperty WindowStateProperty =
          DependencyProperty.Register("WindowState", typeof(WindowState), typeof(WindowFrame));
        #endregion

        #region Functions

        public override void OnApplyTemplate()
        {
            // The header part is optional: a template without an element named PART_Header, or
            // with one that is not a UIElement, gets no drag or double-click behavior.
            var header = GetTemplateChild("PART_Header") as UIElement;
            if (header is not null)
            {
                Interaction.GetBehaviors(header).Add(new WindowDragBehavior());
                Interaction.GetBehaviors(header).Add(new WindowMaximizeOnDoubleClickBehavior());
            }
        }
        #endregion Functions
    }

    public class WindowFrameButton : Button
    {
        #region Constants

		/// <summary>
		/// Тип кнопки рамки окна.
		/// </summary>
		public static readonly DependencyProperty TypeProperty =
          DependencyProperty.Register("Type", typeof(WindowFrameButtonType), typeof(WindowFrameButton));

        public static readonly DependencyProperty WindowStateProperty =
          DependencyProperty.Register("WindowState", typeof(WindowState), typeof(WindowFrameButton));
        #endregion

        public WindowFrameButton()
        {
			// Window.GetWindow is called inside the callback rather than in the constructor, where
			// the button has no parent yet. The binding sets no Mode, and the property was
			// registered without two-way metadata, so the binding is one-way: the button mirrors
			// the window's state without changing it.
			this.WhenLoaded(() =>
			{
                BindingOperations.SetBinding(this, WindowStateProperty, new Binding
                {
	                Source = Window.GetWindow(this),
	                Path = new PropertyPath("WindowState")
                });
			});
		}
        #region Properties, Indexers

        public WindowFrameButtonType Type
        {
            get { return (WindowFrameButtonType)GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }

        public WindowState WindowState
        {
            get { return (WindowState)GetValue(WindowStateProperty); }
            set { SetValue(WindowStateProperty, value); }
        }
        #endregion
    }
}
