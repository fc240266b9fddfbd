/*
 * Code-behind for a files page template with eight dependency properties used as slots: left and
 * right header content, a secondary button, the files content, three additional content areas and
 * a component icon. Hosts fill the slots in XAML, and the class holds no logic beyond
 * InitializeComponent.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.Definitions.Enums.BiCAuto.Client;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.Files {
    /// <summary>
    /// Interaction logic for FilesPage.xaml
    /// </summary>
    public partial class FilesPage {

        /// <summary>
        /// Each wrapper below only forwards to GetValue or SetValue. XAML and bindings write the
        /// dependency property directly, so code put in a setter would not run for them.
        /// </summary>
        public object LeftHeaderContent {
            get => GetValue(LeftHeaderContentProperty);
            set => SetValue(LeftHeaderContentProperty, value);
        }

        public object RightHeaderContent {
            get => GetValue(RightHeaderContentProperty);
            set => SetValue(RightHeaderContentProperty, value);
        }

        public object SecondaryButton {
            get => GetValue(SecondaryButtonProperty);
            set => SetValue(SecondaryButtonProperty, value);
        }

        public object FilesContent {
            get => GetValue(FilesContentProperty);
            set => SetValue(FilesContentProperty, value);
        }

        public object AdditionalContent {
            get => GetValue(AdditionalContentProperty);
            set => SetValue(AdditionalContentProperty, value);
        }

        public object TopAdditionalContent {
            get => GetValue(TopAdditionalContentProperty);
            set => SetValue(TopAdditionalContentProperty, value);
        }

        public object BottomAdditionalContent {
            get => GetValue(BottomAdditionalContentProperty);
            set => SetValue(BottomAdditionalContentProperty, value);
        }

        /// <summary>
        /// Registered as Enum, so any enum member can be supplied, and SetValue rejects a value of
        /// any other type.
        /// </summary>
        public Enum ComponentIcon {
            get => (Enum)GetValue(ComponentIconProperty);
            set => SetValue(ComponentIconProperty, value);
        }

        /// <summary>
        /// The first four registrations give an explicit null default. The rest rely on the null
        /// default that Register gives reference-typed properties without metadata, so all eight
        /// start as null.
        /// </summary>
        public static readonly DependencyProperty LeftHeaderContentProperty =
            DependencyProperty.Register("LeftHeaderContent", typeof(object), typeof(FilesPage), new PropertyMetadata(null));

        public static readonly DependencyProperty RightHeaderContentProperty =
            DependencyProperty.Register("RightHeaderContent", typeof(object), typeof(FilesPage), new PropertyMetadata(null));

        public static readonly DependencyProperty SecondaryButtonProperty =
            DependencyProperty.Register("SecondaryButton", typeof(object), typeof(FilesPage), new PropertyMetadata(null));

        public static readonly DependencyProperty FilesContentProperty =
            DependencyProperty.Register("FilesContent", typeof(object), typeof(FilesPage), new PropertyMetadata(null));

        public static readonly DependencyProperty AdditionalContentProperty =
            DependencyProperty.Register("AdditionalContent", typeof(object), typeof(FilesPage));

        public static readonly DependencyProperty TopAdditionalContentProperty =
            DependencyProperty.Register("TopAdditionalContent", typeof(object), typeof(FilesPage));

        public static readonly DependencyProperty BottomAdditionalContentProperty =
            DependencyProperty.Register("BottomAdditionalContent", typeof(object), typeof(FilesPage));
        
        /// <summary>
        /// The string name passed to Register must match the CLR property name, or XAML cannot
        /// resolve ComponentIcon.
        /// </summary>
        public static readonly DependencyProperty ComponentIconProperty =
            DependencyProperty.Register("ComponentIcon", typeof(Enum), typeof(FilesPage));
        public FilesPage() {
            InitializeComponent();
        }
    }
}
