/*
 * Code-behind for a news article page that hosts a browser control inside a rounded panel and
 * takes part in view warmup. On load it marks the warmup awaiter complete and binds the browser's
 * default client size to the panel's actual width and height. This makes the browser's size track
 * the panel, while a size-changed handler sets the same value directly. A private converter turns
 * the two double dimensions into a System.Drawing.Size.
 */
using System;
using Size = System.Drawing.Size;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Core.Visuals.Controls;
using NorveVia.UI.Core.Visuals.Controls.Browser;

namespace NorveVia.Kart.UI.Ipm.News.View
{
    /// <summary>
    /// Interaction logic for NewsArticlePage.xaml
    /// </summary>
    public partial class NewsArticlePage : UserControl, IViewWithWarmup
    {
        private readonly WarmupAwaiter _warmupAwaiter;
        public NewsArticlePage()
        {
            InitializeComponent();
            // Created once per page, so every GetAwaiter call returns the same awaiter.
            _warmupAwaiter = new WarmupAwaiter();
            Loaded += OnLoaded;
        }

        public WarmupAwaiter GetAwaiter()
        {
            return _warmupAwaiter;
        }

        private void RoundedPanel_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The int casts truncate the fractional part, e.g. 640.8 by 360.4 becomes 640 by 360.
            Browser.DefaultClientSize = new Size((int)RoundedPanel.ActualWidth, (int)RoundedPanel.ActualHeight);
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Warmup is reported complete as soon as the control loads, before the size binding
            // exists.
            _warmupAwaiter.SetWarmupComplite();
            // If Browser is null, no binding is set, but warmup has still been marked complete.
            Browser?.SetBinding(BrowserControl.DefaultClientSizeProperty, new MultiBinding
            {
                Mode = BindingMode.OneWay,
                Bindings =
                {
                    new Binding
                    {
                        Source = RoundedPanel,
                        Path = new PropertyPath(ActualWidthProperty)
                    },
                    new Binding
                    {
                        Source = RoundedPanel,
                        Path = new PropertyPath(ActualHeightProperty)
                    }
                },
                Converter = new DelegateConverter(values => new Size((int)(double)values[0], (int)(double)values[1]))
            });
        }

        /// <summary>
        /// Adapts a delegate to IMultiValueConverter so the conversion can be written inline.
        /// </summary>
        private sealed class DelegateConverter : IMultiValueConverter
        {
            private readonly Func<object[], object> _convert;

            public DelegateConverter(Func<object[], object> convert)
            {
                _convert = convert;
            }

            public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return _convert(values);
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
            {
                // The binding is one-way, so a conversion back from Size to the panel dimensions
                // is never requested.
                throw new NotSupportedException();
            }
        }
    }
}
