/*
 * Code-behind for a user control that loads its XAML and exposes an Items dependency property
 * holding an IEnumerable that bindings can set.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Activity.View
{
    public partial class ActivityItemTemplate : UserControl
    {
        public ActivityItemTemplate()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// The default value is an empty string, which is itself an IEnumerable of chars, so Items
        /// reads as that string until set.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ItemsProperty = System.Windows.DependencyProperty.Register(
                "Items", typeof(System.Collections.IEnumerable), typeof(ActivityItemTemplate), new System.Windows.PropertyMetadata(""));
        
        public System.Collections.IEnumerable Items
        {
            get { return (System.Collections.IEnumerable)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }
    }
}
