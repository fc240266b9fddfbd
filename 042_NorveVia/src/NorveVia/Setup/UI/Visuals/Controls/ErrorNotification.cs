/*
 * Content control that holds the bindable data for an error notice: an error caption and
 * illustration, three command and caption pairs (main, additional, link), and one untyped slot for
 * further link commands. Every property is a plain dependency property registered without
 * metadata, so reference-typed values default to null, there is no coercion, and nothing happens
 * when a value changes. The class never runs a command itself; a style or template has to bind
 * buttons or links to each command and show its caption. It does not override its default style
 * key, so it keeps the ContentControl one and shows these extras only through a style applied to
 * it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using NorveVia.UI.Framework.UiKit.Media.Setup.Illustrations;


namespace NorveVia.Setup.UI.Visuals.Controls
{
    public class ErrorNotification : ContentControl
    {
        /// <summary>
        /// Each command has a matching Object caption below, so a caption can be a string or any
        /// element; a command left null gives its slot nothing to execute.
        /// </summary>
        public static readonly DependencyProperty MainActionProperty = DependencyProperty.Register(nameof(MainAction), typeof(ICommand), typeof(ErrorNotification));
        public static readonly DependencyProperty MainActionCaptionProperty = DependencyProperty.Register(nameof(MainActionCaption), typeof(Object), typeof(ErrorNotification));
        public static readonly DependencyProperty AdditionalActionProperty = DependencyProperty.Register(nameof(AdditionalAction), typeof(ICommand), typeof(ErrorNotification));
        public static readonly DependencyProperty AdditionalActionCaptionProperty = DependencyProperty.Register(nameof(AdditionalActionCaption), typeof(Object), typeof(ErrorNotification));
        public static readonly DependencyProperty LinkCommandActionProperty = DependencyProperty.Register(nameof(LinkCommandAction), typeof(ICommand), typeof(ErrorNotification));
        public static readonly DependencyProperty LinkCommandActionCaptionProperty = DependencyProperty.Register(nameof(LinkCommandActionCaption), typeof(Object), typeof(ErrorNotification));
        /// <summary>
        /// Typed as Object rather than ICommand, so it accepts any value; how that value becomes
        /// links depends entirely on the template that binds it.
        /// </summary>
        public static readonly DependencyProperty AdditionalCustomLinkCommandsProperty = DependencyProperty.Register(nameof(AdditionalCustomLinkCommands), typeof(Object), typeof(ErrorNotification));
        public static readonly DependencyProperty ErrorCaptionProperty = DependencyProperty.Register(nameof(ErrorCaption), typeof(Object), typeof(ErrorNotification));
        /// <summary>
        /// Uses the same illustration type as ContentPanel.Image, so one illustration value fits
        /// both controls.
        /// </summary>
        public static readonly DependencyProperty ErrorImageProperty = DependencyProperty.Register(nameof(ErrorImage), typeof(UIKitIllustration_Common), typeof(ErrorNotification));


        public ICommand MainAction
        {
            get
            {
                // The cast holds because SetValue rejects any value that is not an ICommand, since
                // the property is registered with that type; an unset property returns null.
                return (ICommand)GetValue(MainActionProperty);
            }
            set
            {
                SetValue(MainActionProperty, value);
            }
        }



        public Object MainActionCaption
        {
            get
            {
                return GetValue(MainActionCaptionProperty);
            }
            set
            {
                SetValue(MainActionCaptionProperty, value);
            }
        }

        public ICommand AdditionalAction
        {
            get
            {
                return (ICommand)GetValue(AdditionalActionProperty);
            }
            set
            {
                SetValue(AdditionalActionProperty, value);
            }
        }

        public Object AdditionalActionCaption
        {
            get
            {
                return GetValue(AdditionalActionCaptionProperty);
            }
            set
            {
                SetValue(AdditionalActionCaptionProperty, value);
            }
        }

        public ICommand LinkCommandAction
        {
            get
            {
                return (ICommand)GetValue(LinkCommandActionProperty);
            }
            set
            {
                SetValue(LinkCommandActionProperty, value);
            }
        }

        public Object LinkCommandActionCaption
        {
            get
            {
                return GetValue(LinkCommandActionCaptionProperty);
            }
            set
            {
                SetValue(LinkCommandActionCaptionProperty, value);
            }
        }

        /// <summary>
        /// No getter cast here, unlike the command properties, because the property is registered
        /// as Object.
        /// </summary>
        public Object AdditionalCustomLinkCommands
        {
            get
            {
                return GetValue(AdditionalCustomLinkCommandsProperty);
            }
            set
            {
                SetValue(AdditionalCustomLinkCommandsProperty, value);
            }
        }

        public Object ErrorCaption
        {
            get
            {
                return GetValue(ErrorCaptionProperty);
            }
            set
            {
                SetValue(ErrorCaptionProperty, value);
            }
        }

        public UIKitIllustration_Common ErrorImage
        {
            get
            {
                return (UIKitIllustration_Common)GetValue(ErrorImageProperty);
            }
            set
            {
                SetValue(ErrorImageProperty, value);
            }
        }
    }
}
