/*
 * Hosts a browser control for a news article and keeps the browser's default client size equal to
 * the size of the surrounding rounded panel. A WarmupAwaiter is handed out through GetAwaiter and
 * marked complete in the Loaded handler. The size is pushed in two ways: a one-way multi-binding
 * set up on load, and a size-changed handler that writes the same value directly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using NorveVia.UI.Common.Navigation;
using Size = System.Drawing.Size;

namespace NorveVia.Kart.UI.Ipm.News.View
{
    public partial class NewsArticlePage : UserControl, IViewWithWarmup
    {
        private readonly WarmupAwaiter _warmupAwaiter;

        public NewsArticlePage()
        {
            InitializeComponent();

            _warmupAwaiter = new WarmupAwaiter();

            Loaded += OnLoaded;
        }

        public WarmupAwaiter GetAwaiter()
        {
            return _warmupAwaiter;
        }

        void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Warmup is marked complete first, and the browser binding is set up after it.
            _warmupAwaiter.SetWarmupComplite();

            // Binds to ActualWidth and ActualHeight, both doubles, and truncates them to ints for
            // a System.Drawing.Size; for example, 640.7 by 480.2 becomes 640 by 480. The binding
            // is set only when Browser is not null.
            Browser?.SetBinding(
                NorveVia.UI.Core.Browser.EdgeBrowserControlBase.DefaultClientSizeProperty,
                new MultiBinding()
                {
                    Mode = BindingMode.OneWay,
                    Bindings =
                    {
                            new Binding
                            {
                                Source = RoundedPanel,
                                Path = new PropertyPath(FrameworkElement.ActualWidthProperty)
                            },
                            new Binding
                            {
                                Source = RoundedPanel,
                                Path = new PropertyPath(FrameworkElement.ActualHeightProperty)
                            }
                    },
                    Converter = new DelegateConverter(
                            values => new Size((int)(double)values[0], (int)(double)values[1]))
                });
        }

        private void RoundedPanel_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Writes the same truncated panel size straight to the browser, without going through
            // the binding.
            Browser.DefaultClientSize =
                    new Size((int)RoundedPanel.ActualWidth, (int)RoundedPanel.ActualHeight);
        }

        /// <summary>
        /// Adapts a lambda to IMultiValueConverter so the conversion can be written inline; it
        /// works one way only, so ConvertBack throws.
        /// </summary>
        private sealed class DelegateConverter : IMultiValueConverter
        {
            readonly Func<object[], object> _convert;
            public DelegateConverter(Func<object[], object> convert) => _convert = convert;
            public object Convert(
                    object[] values,
                    Type targetType,
                    object parameter,
                    System.Globalization.CultureInfo culture)
                    => _convert(values);

            public object[] ConvertBack(
                    object value,
                    Type[] targetTypes,
                    object parameter,
                    System.Globalization.CultureInfo culture) => throw new NotSupportedException();
        }
    }
}
