/*
 * Lookless page layout: a content control with separate header and footer content slots, plus
 * padding, background and alignment settings for them. The static constructor keys its default
 * style to Page, so where the header, body and footer appear is defined only by that theme style.
 * All properties are bare dependency properties with no defaults given, so value-typed ones fall
 * back to their zero values and reference-typed ones to null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.ComponentModel;
using NorveVia.UI.Framework.UiKit;
using NorveVia.UI.Framework.UiKit.ViewModel;
using NorveVia.UI.Framework.UiKit.Controls.Base;
using NorveVia.UI.Framework.UiKit.Controls.Extensions;
using NorveVia.UI.Framework.UiKit.Services;
using NorveVia.UI.Framework.View.Behaviors;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Hardcode;

namespace NorveVia.Setup.UI.Visuals.Controls
{
    /// <summary>
    /// Shares its name with System.Windows.Controls.Page; inside this namespace the local type
    /// wins, but any file importing both namespaces has to qualify it.
    /// </summary>
    public class Page : ContentControl
    {
        static Page()
        {
            // Makes WPF resolve the style keyed by typeof(Page) instead of the ContentControl one;
            // without it the header and footer slots would have no layout.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Page), new FrameworkPropertyMetadata(typeof(Page)));
        }
        public static readonly DependencyProperty HeaderContentProperty = DependencyProperty.Register(nameof(HeaderContent), typeof(Object), typeof(Page));
        /// <summary>
        /// No default is given, so an unset padding is a Thickness of 0 on all four sides.
        /// </summary>
        public static readonly DependencyProperty HeaderPaddingProperty = DependencyProperty.Register(nameof(HeaderPadding), typeof(Thickness), typeof(Page));
        public static readonly DependencyProperty FooterContentProperty = DependencyProperty.Register(nameof(FooterContent), typeof(Object), typeof(Page));
        public static readonly DependencyProperty FooterPaddingProperty = DependencyProperty.Register(nameof(FooterPadding), typeof(Thickness), typeof(Page));
        /// <summary>
        /// Reference-typed with no default, so it stays null until it is set, and a null brush
        /// paints nothing.
        /// </summary>
        public static readonly DependencyProperty FooterBackgroundProperty = DependencyProperty.Register(nameof(FooterBackground), typeof(Brush), typeof(Page));
        /// <summary>
        /// Registered without metadata, so the default is the enum's zero value,
        /// HorizontalAlignment.Left, not Stretch.
        /// </summary>
        public static readonly DependencyProperty FooterHorizontalAlignmentProperty = DependencyProperty.Register(nameof(FooterHorizontalAlignment), typeof(HorizontalAlignment), typeof(Page));

        public Object HeaderContent
        {
            get => GetValue(HeaderContentProperty);
            set => SetValue(HeaderContentProperty, value);
        }

        public Thickness HeaderPadding
        {
            get => (Thickness)GetValue(HeaderPaddingProperty);
            set => SetValue(HeaderPaddingProperty, value);
        }

        public Object FooterContent
        {
            get => GetValue(FooterContentProperty);
            set => SetValue(FooterContentProperty, value);
        }

        public Thickness FooterPadding
        {
            get => (Thickness)GetValue(FooterPaddingProperty);
            set => SetValue(FooterPaddingProperty, value);
        }

        public Brush FooterBackground
        {
            get => (Brush)GetValue(FooterBackgroundProperty);
            set => SetValue(FooterBackgroundProperty, value);
        }

        public HorizontalAlignment FooterHorizontalAlignment
        {
            get => (HorizontalAlignment)GetValue(FooterHorizontalAlignmentProperty);
            set => SetValue(FooterHorizontalAlignmentProperty, value);
        }
    }
}
