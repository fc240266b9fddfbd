namespace NorveVia.Kis.UI.Support.View
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// See <see cref="Control"/>
    /// </summary>
    public partial class MainViewItem : Control
    {
        /// <summary> Property <see cref="IconStyle"/> definition </summary>
        public static readonly DependencyProperty IconStyleProperty = DependencyProperty.Register("IconStyle", typeof(Style), typeof(MainViewItem));

        /// <summary> Property <see cref="Header"/> definition </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(MainViewItem));

        /// <summary> Property <see cref="Command"/> definition </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(MainViewItem));

        /// <summary> Property <see cref="Note"/> definition </summary>
        public static readonly DependencyProperty NoteProperty = DependencyProperty.Register("Note", typeof(string), typeof(MainViewItem));

        /// <summary> Property <see cref="Description"/> definition </summary>
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(MainViewItem));

        /// <summary> Property <see cref="IsAvailableDescription"/> definition </summary>
        public static readonly DependencyProperty IsAvailableDescriptionProperty = DependencyProperty.Register("IsAvailableDescription", typeof(bool), typeof(MainViewItem));

        /// <summary>
        /// See <see cref="Control"/>
        /// </summary>
        public MainViewItem()
            : base()
        {
            // Loads the XAML part. No property here has metadata, so until set, each
            // reference-typed property reads as null and IsAvailableDescription reads as false.
            this.InitializeComponent();
        }

        #region Public properties
        /// <summary> Icon style </summary>
        public Style IconStyle
        {
            get { return (Style)this.GetValue(IconStyleProperty); }
            set { this.SetValue(IconStyleProperty, value); }
        }

        /// <summary> Header content </summary>
        public object Header
        {
            // Typed as object so the header can hold text or any other content.
            get { return this.GetValue(HeaderProperty); }
            set { this.SetValue(HeaderProperty, value); }
        }

        /// <summary> Command to execute </summary>
        public ICommand Command
        {
            // This class never invokes the command itself; it only stores it for the template.
            get { return (ICommand)this.GetValue(CommandProperty); }
            set { this.SetValue(CommandProperty, value); }
        }

        /// <summary> Note text </summary>
        public string Note
        {
            get { return (string)this.GetValue(NoteProperty); }
            set { this.SetValue(NoteProperty, value); }
        }

        /// <summary> Description text </summary>
        public string Description
        {
            get { return (string)this.GetValue(DescriptionProperty); }
            set { this.SetValue(DescriptionProperty, value); }
        }

        /// <summary> Availability of description </summary>
        public bool IsAvailableDescription
        {
            // Unboxing cannot meet null here, because a bool property registered without metadata
            // defaults to false.
            get { return (bool)this.GetValue(IsAvailableDescriptionProperty); }
            set { this.SetValue(IsAvailableDescriptionProperty, value); }
        }
        #endregion
    }
}
