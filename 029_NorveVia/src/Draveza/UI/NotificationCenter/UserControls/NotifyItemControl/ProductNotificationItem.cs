/*
 * A templated WPF control for one notification row. It exposes header, description, icon, command
 * and attention state as dependency properties, so a theme style and bindings can drive it. The
 * class holds no logic of its own, and its appearance comes from the default style keyed to its
 * type.
 */
using NorveVia.UI.Core.Visuals.Enums;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.NotificationCenter.UserControls.NotifyItemControl
{
    public class ProductNotificationItem : Control
    {
        /// <summary>
        /// The static constructor runs before the first instance is created, so every
        /// DependencyProperty field is set before any wrapper reads it.
        /// </summary>
        static ProductNotificationItem()
        {
            // Header and Description are typed object so they can hold text or any element, and
            // they default to an empty string rather than null.
            HeaderProperty =
                DependencyProperty.Register("Header", typeof(object), typeof(ProductNotificationItem), new PropertyMetadata(string.Empty));
            DescriptionProperty =
                DependencyProperty.Register("Description", typeof(object), typeof(ProductNotificationItem), new PropertyMetadata(string.Empty));
            IsCustomIconProperty =
                DependencyProperty.Register("IsCustomIcon", typeof(bool), typeof(ProductNotificationItem), new PropertyMetadata(true));
            // Icon and Command have no metadata, so their default is null; Command is typed
            // object, so any value is accepted without an ICommand check.
            IconProperty =
                DependencyProperty.Register("Icon", typeof(object), typeof(ProductNotificationItem));
            CommandProperty =
                DependencyProperty.Register("Command", typeof(object), typeof(ProductNotificationItem));
            HasCommandProperty =
                DependencyProperty.Register("HasCommand", typeof(bool), typeof(ProductNotificationItem), new PropertyMetadata(true));
            AttentionTypeProperty =
                DependencyProperty.Register("AttentionType", typeof(AttentionType), typeof(ProductNotificationItem), new PropertyMetadata(default(AttentionType)));

            // Without this override the control would use Control's default style key and get no
            // template of its own; the key makes WPF apply the implicit style for this type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ProductNotificationItem),
                new FrameworkPropertyMetadata(typeof(ProductNotificationItem)));
        }

        public static readonly DependencyProperty HeaderProperty;

        /// <summary>
        /// The CLR wrappers only forward to GetValue and SetValue; bindings and XAML set the
        /// dependency property directly, so logic added to a setter would be skipped.
        /// </summary>
        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public static readonly DependencyProperty DescriptionProperty;

        public object Description
        {
            get => GetValue(DescriptionProperty);
            set => SetValue(DescriptionProperty, value);
        }

        public static readonly DependencyProperty IsCustomIconProperty;

        public bool IsCustomIcon
        {
            get => (bool)GetValue(IsCustomIconProperty);
            set => SetValue(IsCustomIconProperty, value);
        }

        public static readonly DependencyProperty IconProperty;

        public object Icon
        {
            get => GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public static readonly DependencyProperty CommandProperty;

        public object Command
        {
            get => GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public static readonly DependencyProperty HasCommandProperty;

        public bool HasCommand
        {
            get => (bool)GetValue(HasCommandProperty);
            set => SetValue(HasCommandProperty, value);
        }
        public static readonly DependencyProperty AttentionTypeProperty;

        public AttentionType AttentionType
        {
            get => (AttentionType)GetValue(AttentionTypeProperty);
            set => SetValue(AttentionTypeProperty, value);
        }
    }
}
