/*
 * Wizard page for choosing a streaming region that exposes two scroll offsets as dependency
 * properties, each filled by a one-way binding from its data context.
 */
using System.Windows;
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Ksde.UI.MainWindow.View
{
    public sealed partial class RegionSelectionForStreamingView : WizardPage
    {
        /// <summary>
        /// Both offsets default to 0.0 until their bindings supply a value.
        /// </summary>
        public static readonly DependencyProperty TargetContentScrollingOffsetProperty = DependencyProperty.Register("TargetContentScrollingOffset", typeof(double), typeof(RegionSelectionForStreamingView), new PropertyMetadata(0.0, TargetContentScrollingOffsetChanged));
        public static readonly DependencyProperty ContentScrolledOffsetProperty = DependencyProperty.Register("ContentScrolledOffset", typeof(double), typeof(RegionSelectionForStreamingView), new PropertyMetadata(0.0));

        public RegionSelectionForStreamingView()
        {
            InitializeComponent();

            // The bindings have no explicit source, so they resolve against the inherited
            // DataContext; being one-way, the data context drives these values and writes to them
            // are not pushed back.
            SetBinding(TargetContentScrollingOffsetProperty, new System.Windows.Data.Binding("TargetScrollingOffset") { Mode = System.Windows.Data.BindingMode.OneWay });
            SetBinding(ContentScrolledOffsetProperty, new System.Windows.Data.Binding("ScrolledOffset") { Mode = System.Windows.Data.BindingMode.OneWay });
        }

        public double TargetContentScrollingOffset
        {
            get => (double)GetValue(TargetContentScrollingOffsetProperty);
            set => SetValue(TargetContentScrollingOffsetProperty, value);
        }

        public double ContentScrolledOffset
        {
            get => (double)GetValue(ContentScrolledOffsetProperty);
            set => SetValue(ContentScrolledOffsetProperty, value);
        }

        private static void TargetContentScrollingOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var item = (RegionSelectionForStreamingView)d;
        }
    }
}
