/*
 * Draws a Wi-Fi channel chart as a templated WPF control. The bound access points, the selected
 * one, the band and an optional channel range are dependency properties whose change callbacks
 * rebuild state and ask for a redraw. Every redraw request goes through Draw, which keeps only the
 * access points of the current band and hands them, with a frequency line and a reason string, to
 * a WifiDrawer that renders onto the template's canvas. The drawer and its presenter exist only
 * between Loaded and Unloaded, so redraw requests outside that window do nothing. Handlers are
 * attached to the access-point collection and to each of its items, and the subscribed items are
 * kept in a snapshot so that a Reset can detach them.
 */
namespace NorveVia.Kis.UI.WiFiAnalyzer.Controls
{
    using System;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Threading;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Framework.Threading.Throttlers;
    using NorveVia.Kis.UI.WiFiAnalyzer.Models;
    using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft;
    using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi;
    using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers;
    using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.AccessPoint;
    using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.Components;
    using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.XAxis;
    using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.YAxis;
    using NorveVia.Kis.UI.WiFiAnalyzer.Services;
    using NorveVia.Kis.UI.WiFiAnalyzer.ViewModel;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;

    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [SuppressMessage("Microsoft.Quality", "CA1508:AvoidDeadConditionalCode")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [ContentProperty("Drawers")]
    public class WifiChart : Control
    {
        public static readonly DependencyProperty DrawersProperty = DependencyProperty.Register(
            nameof(Drawers), typeof(ObservableCollection<IBaseComponent>), typeof(WifiChart),
            new PropertyMetadata(new ObservableCollection<IBaseComponent>()));

        /// <summary>
        /// Replacing this collection only moves event subscriptions; the callback does not redraw
        /// by itself.
        /// </summary>
        public static readonly DependencyProperty AccessPointsProperty = DependencyProperty.Register(
            nameof(AccessPoints), typeof(ObservableCollection<AccessPointViewModel>), typeof(WifiChart),
            new PropertyMetadata(AccessPointsChanged));
        
        public static readonly DependencyProperty SelectedAccessPointProperty = DependencyProperty.Register(
            nameof(SelectedAccessPoint), typeof(AccessPointViewModel), typeof(WifiChart),
            new PropertyMetadata(null, SelectedAccessPointChanged));

        /// <summary>
        /// Band24 is the default, and WPF fires the callback only when the value actually differs,
        /// so setting Band24 explicitly leaves FrequencyLine null and Draw idle until Band changes
        /// or a non-null ChannelRange arrives.
        /// </summary>
        public static readonly DependencyProperty BandProperty = DependencyProperty.Register(
            nameof(Band), typeof(WifiBand), typeof(WifiChart),
            new PropertyMetadata(WifiBand.Band24, BandChanged));

        public static readonly DependencyProperty ChannelRangeProperty = DependencyProperty.Register(
            nameof(ChannelRange), typeof(ChannelRange), typeof(WifiChart),
            new PropertyMetadata(null, ChannelRangeChanged));

        /// <summary>
        /// There is no change callback: OnLoaded reads the value once and passes it to the drawer,
        /// so replacing it later has no effect until the next load.
        /// </summary>
        public static readonly DependencyProperty SettingsProperty = DependencyProperty.Register(
            nameof(Settings), typeof(WifiChartSettings), typeof(WifiChart),
            new PropertyMetadata(null, null));

        /// <summary>
        /// Reason strings are passed through to WifiDrawer.Draw with each redraw; the collection
        /// handler appends the action name, as in "access point collection changed (Add)".
        /// </summary>
        private const string ByTimerRedrawReason = "by timer";
        private const string BandChangedRedrawReason = "band changed";
        private const string SelectedAccessPointRedrawReason = "select access point";
        private const string ChannelRangeChangedRedrawReason = "channel range changed";
        private const string AccessPointCollectionChangedRedrawReason = "access point collection changed";
        private const string AccessPointChangedRedrawReason = "access point changed";
        private const string SizeChangedRedrawReason = "form size changed";
        private const string OnLoadedRedrawReason = "loaded";
        private readonly ComponentTracer _tracer;
        private readonly IDeferredAction _deferredAction;
        private readonly IWifiChannelProvider _wifiChannelProvider;
        /// <summary>
        /// One id per chart instance, used both as the tracer prefix and as the drawer's
        /// identifier.
        /// </summary>
        private readonly Guid _chartId = Guid.NewGuid();

        private IPresenter _presenter;
        private WifiDrawer _drawer;
        private Canvas _chartCanvas;
        /// <summary>
        /// Snapshot of the items that currently hold the OnAccessPointChanged handler; a Reset
        /// event carries no old items, so this is the only record from which they can be detached.
        /// </summary>
        private AccessPointViewModel[] _subscribedAccessPoints = new AccessPointViewModel[0];

        static WifiChart()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WifiChart), new FrameworkPropertyMetadata(typeof(WifiChart)));
        }

        public WifiChart()
        {
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
            SizeChanged += OnSizeChanged;
            // The metadata default above is a single collection shared by every chart that never
            // sets its own, so each instance installs a fresh one here to keep its drawers
            // separate.
            SetValue(DrawersProperty, new ObservableCollection<IBaseComponent>());

            _tracer = ComponentTracer.Get("WiFiAnalyzerChart", $"{_chartId}.");
            // Deferred redraw created with a 200 ms delay on the UI dispatcher at Normal priority;
            // OnSizeChanged triggers it and OnUnloaded cancels it.
            _deferredAction = DeferredActionFactory.CreateDebouncerOnUi(() => Draw(ByTimerRedrawReason),
                TimeSpan.FromMilliseconds(200), priority: DispatcherPriority.Normal);
            // Resolved once from the service locator and used each time FrequencyLine is rebuilt.
            _wifiChannelProvider = Guard.EnsureArgumentIsNotNull(ServiceLocator.GetService<IWifiChannelProvider>());
        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // OnLoaded builds the presenter on this canvas, so the template must contain a Canvas
            // named PART_ChartCanvas.
            _chartCanvas = Guard.EnsureArgumentIsNotNull(GetTemplateChild("PART_ChartCanvas") as Canvas);
        }

        public ObservableCollection<IBaseComponent> Drawers
        {
            get => (ObservableCollection<IBaseComponent>) GetValue(DrawersProperty);
            set => SetValue(DrawersProperty, value);
        }
        
        public ObservableCollection<AccessPointViewModel> AccessPoints
        {
            get => (ObservableCollection<AccessPointViewModel>)GetValue(AccessPointsProperty);
            set => SetValue(AccessPointsProperty, value);
        }

        public AccessPointViewModel SelectedAccessPoint
        {
            get => (AccessPointViewModel)GetValue(SelectedAccessPointProperty);
            set => SetValue(SelectedAccessPointProperty, value);
        }

        public WifiBand Band
        {
            get => (WifiBand)GetValue(BandProperty);
            set => SetValue(BandProperty, value);
        }

        public ChannelRange ChannelRange
        {
            get => (ChannelRange)GetValue(ChannelRangeProperty);
            set => SetValue(ChannelRangeProperty, value);
        }

        public WifiChartSettings Settings
        {
            get => (WifiChartSettings)GetValue(SettingsProperty);
            set => SetValue(SettingsProperty, value);
        }

        /// <summary>
        /// Null until BandChanged or ChannelRangeChanged builds one; Draw returns early while it is
        /// null.
        /// </summary>
        private FrequencyLine FrequencyLine { get; set; }

        private static void AccessPointsChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var chart = (WifiChart)dependencyObject;

            ObservableCollection<AccessPointViewModel> oldAccessPoints =
                (ObservableCollection<AccessPointViewModel>)e.OldValue;

            // Detaching before attaching means that the same collection passed as both old and new
            // ends with exactly one handler per item, which OnLoaded relies on.
            if (oldAccessPoints != null)
            {
                oldAccessPoints.CollectionChanged -= chart.OnAccessPointCollectionChanged;
                foreach (var ap in oldAccessPoints)
                {
                    ap.PropertyChanged -= chart.OnAccessPointChanged;
                }
            }

            ObservableCollection<AccessPointViewModel> newAccessPoints =
                (ObservableCollection<AccessPointViewModel>)e.NewValue;

            if (newAccessPoints != null)
            {
                newAccessPoints.CollectionChanged += chart.OnAccessPointCollectionChanged;
                foreach (var ap in newAccessPoints)
                {
                    ap.PropertyChanged += chart.OnAccessPointChanged;
                }
            }

            // The snapshot is taken after subscribing; a null collection leaves an empty array, so
            // a later Reset has nothing to detach.
            chart._subscribedAccessPoints = newAccessPoints?.ToArray() ?? new AccessPointViewModel[0];
        }

        private static void BandChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var chart = (WifiChart)dependencyObject;
            // The new line has no channel range applied; only ChannelRangeChanged calls
            // ChangeRange.
            chart.FrequencyLine = FrequencyLine.Make(chart.Band, chart._wifiChannelProvider);
            chart.Draw(BandChangedRedrawReason);
        }

        private static void SelectedAccessPointChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var chart = (WifiChart)dependencyObject;
            chart.Draw(SelectedAccessPointRedrawReason);
        }

        private static void ChannelRangeChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var chart = (WifiChart)dependencyObject;
            // A null range is ignored: the previous FrequencyLine stays and no redraw happens;
            // otherwise a line built from the current Band is narrowed with ChangeRange before it
            // is stored.
            if (chart.ChannelRange != null)
            {
                var frequencyLine = FrequencyLine.Make(chart.Band, chart._wifiChannelProvider);
                frequencyLine.ChangeRange(chart.ChannelRange);
                chart.FrequencyLine = frequencyLine;
                chart.Draw(ChannelRangeChangedRedrawReason);
            }
        }

        private void OnAccessPointCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs changedEvent)
        {
            // Move changes no item subscriptions.
            switch (changedEvent.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    if (changedEvent.NewItems != null)
                    {
                        foreach (var ap in changedEvent.NewItems)
                        {
                            ((AccessPointViewModel)ap).PropertyChanged += OnAccessPointChanged;
                        }
                    }

                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    if (changedEvent.OldItems != null)
                    {
                        foreach (var ap in changedEvent.OldItems)
                        {
                            ((AccessPointViewModel)ap).PropertyChanged -= OnAccessPointChanged;
                        }
                    }

                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                    if (changedEvent.OldItems != null)
                    {
                        foreach (var ap in changedEvent.OldItems)
                        {
                            ((AccessPointViewModel)ap).PropertyChanged -= OnAccessPointChanged;
                        }
                    }

                    if (changedEvent.NewItems != null)
                    {
                        foreach (var ap in changedEvent.NewItems)
                        {
                            ((AccessPointViewModel)ap).PropertyChanged += OnAccessPointChanged;
                        }
                    }

                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
                    break;
                // Reset, as raised by Clear, reports no old items, so the snapshot is used to
                // detach them and then every item now in the sender is attached.
                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    foreach (var ap in _subscribedAccessPoints)
                    {
                        ap.PropertyChanged -= OnAccessPointChanged;
                    }

                    foreach (var ap in (ObservableCollection<AccessPointViewModel>)sender)
                    {
                        ap.PropertyChanged += OnAccessPointChanged;
                    }

                    break;
            }

            // Refreshed after every action, so that a later Reset detaches exactly the current
            // items.
            _subscribedAccessPoints = ((ObservableCollection<AccessPointViewModel>)sender).ToArray();

            Draw($"{AccessPointCollectionChangedRedrawReason} ({changedEvent.Action})");
        }

        /// <summary>
        /// Any property change on any subscribed access point triggers an immediate redraw.
        /// </summary>
        private void OnAccessPointChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            Draw(AccessPointChangedRedrawReason);
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            // Each resize draws at once and also triggers the deferred "by timer" redraw, so one
            // more draw follows 200 ms later through the deferred action.
            _deferredAction.Execute();
            Draw(SizeChangedRedrawReason);
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            _tracer.TraceInformation("WifiChart was loaded");

            // The presenter and drawer are rebuilt on each load because OnUnloaded disposes of
            // them; Settings and Drawers are captured at this point.
            _presenter = new WpfCanvasPresenter(_chartCanvas);
            _drawer = new WifiDrawer(_presenter, this.Settings, Drawers, _chartId);
            // Passing AccessPoints as both old and new reattaches the handlers that OnUnloaded
            // removed, without doubling them.
            AccessPointsChanged(this, new DependencyPropertyChangedEventArgs(AccessPointsProperty, AccessPoints, AccessPoints));

            Draw(OnLoadedRedrawReason);
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            _tracer.TraceInformation("WifiChart was unloaded");


            _deferredAction.Cancel();
            // Detaches every handler and empties the snapshot; the AccessPoints property keeps its
            // value for the next load.
            AccessPointsChanged(this, new DependencyPropertyChangedEventArgs(AccessPointsProperty, AccessPoints, null));

            _presenter.Dispose();
            _drawer.Dispose();
            // Setting the drawer to null makes Draw a no-op until the next Loaded.
            _drawer = null;
        }

        private void Draw(string reason)
        {
            if (FrequencyLine == null || _drawer == null)
            {
                return;
            }

            // The band filter is a lazy LINQ query, evaluated when the drawer enumerates it.
            var accessPoints = (AccessPoints == null)
                ? Enumerable.Empty<AccessPointViewModel>()
                : AccessPoints.Where(ap => ap.WifiBand == Band);

            AccessPointViewModel selectedForBandAccessPoint = null;
            if (SelectedAccessPoint != null && SelectedAccessPoint.WifiBand == Band)
            {
                // The selection is passed only when its channel's frequency lies within the line's
                // range. For example, with a range of 2412–2472 a peg of 2484 fails and
                // selectedForBandAccessPoint stays null; a null peg fails both lifted comparisons
                // in the same way.
                uint? selectedAccessPointFrequency = FrequencyLine.Pegs[SelectedAccessPoint.Channel];

                if (selectedAccessPointFrequency >= FrequencyLine.MinFrequencyMHz
                    && selectedAccessPointFrequency <= FrequencyLine.MaxFrequencyMHz)
                {
                    selectedForBandAccessPoint = SelectedAccessPoint;
                }
            }

            _drawer.Draw(FrequencyLine, accessPoints, selectedForBandAccessPoint, reason);
        }
    }
}
