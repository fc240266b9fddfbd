/*
 * Shows three threat counts (safe, malware, pending) as proportional bars, with caption,
 * description, state and response-time values for the template to bind. Any change to a count
 * recomputes every bar, because each bar's share depends on all three counts. The bar elements are
 * found by name when the template is applied, and the Loaded handler recomputes once more so
 * counts set before the template existed still reach the bars. The delta, state and timestamp
 * properties have no callbacks and only carry values for bindings.
 */
namespace NorveVia.Kes.UI.Dashboard.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    using NorveVia.Kis.UI.Services.Ksn;
    using NorveVia.UI.Core.Visuals.Controls.DateDisplayControls.DynamicTimeDisplayVisuals;
    using NorveVia.UI.Core.Visuals.Controls.MultiProgressBar;
    using NorveVia.UI.Framework.UiKit.Converters.NumberConverters;

    public class KsnPanel : Control
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register(nameof(Caption), typeof(string),
                typeof(KsnPanel));

        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.Register(nameof(Description), typeof(string),
                typeof(KsnPanel));

        /// <summary>
        /// All three count properties share OnThreatsCountChanged, since changing one count shifts
        /// the share of the other two; the delta properties register no callback.
        /// </summary>
        public static readonly DependencyProperty SafeThreatsCountProperty =
            DependencyProperty.Register(nameof(SafeThreatsCount), typeof(ulong),
                typeof(KsnPanel),
                new PropertyMetadata(UInt64.MinValue, OnThreatsCountChanged));

        public static readonly DependencyProperty SafeThreatsDeltaProperty =
            DependencyProperty.Register(nameof(SafeThreatsDelta), typeof(long),
                typeof(KsnPanel),
                new PropertyMetadata(0L));

        public static readonly DependencyProperty MalwareThreatsCountProperty =
            DependencyProperty.Register(nameof(MalwareThreatsCount), typeof(ulong),
                typeof(KsnPanel),
                new PropertyMetadata(UInt64.MinValue, OnThreatsCountChanged));

        public static readonly DependencyProperty MalwareThreatsDeltaProperty =
            DependencyProperty.Register(nameof(MalwareThreatsDelta), typeof(long),
                typeof(KsnPanel),
                new PropertyMetadata(0L));

        public static readonly DependencyProperty PendingThreatsCountProperty =
            DependencyProperty.Register(nameof(PendingThreatsCount), typeof(ulong),
                typeof(KsnPanel),
                new PropertyMetadata(UInt64.MinValue, OnThreatsCountChanged));

        public static readonly DependencyProperty PendingThreatsDeltaProperty =
            DependencyProperty.Register(nameof(PendingThreatsDelta), typeof(long),
                typeof(KsnPanel),
                new PropertyMetadata(0L));

        public static readonly DependencyProperty KsnStateProperty =
            DependencyProperty.Register(nameof(KsnState), typeof(KsnState),
                typeof(KsnPanel));

        public static readonly DependencyProperty KsnResponseTimestampProperty =
            DependencyProperty.Register(nameof(KsnResponseTimestamp), typeof(DateTime),
                typeof(KsnPanel));

        /// <summary>
        /// Template parts; each stays null when the template has no element of that name or type,
        /// and UpdateProgressBar then skips that bar.
        /// </summary>
        private MultiProgressTrack? _safeThreatsBar;
        private MultiProgressTrack? _malwareThreatsBar;
        private MultiProgressTrack? _pendingThreatsBar;

        /// <summary>
        /// Counts may be bound before the template parts are found, so the bars are recomputed once
        /// the control is loaded.
        /// </summary>
        public KsnPanel()
        {
            Loaded += (s, e) => UpdateProgressBar();
        }

        public string Caption
        {
            get => (string)GetValue(CaptionProperty);
            set => SetValue(CaptionProperty, value);
        }

        public string Description
        {
            get => (string)GetValue(DescriptionProperty);
            set => SetValue(DescriptionProperty, value);
        }

        public ulong SafeThreatsCount
        {
            get => (ulong)GetValue(SafeThreatsCountProperty);
            set => SetValue(SafeThreatsCountProperty, value);
        }

        public long SafeThreatsDelta
        {
            get => (long)GetValue(SafeThreatsDeltaProperty);
            set => SetValue(SafeThreatsDeltaProperty, value);
        }

        public ulong MalwareThreatsCount
        {
            get => (ulong)GetValue(MalwareThreatsCountProperty);
            set => SetValue(MalwareThreatsCountProperty, value);
        }

        public long MalwareThreatsDelta
        {
            get => (long)GetValue(MalwareThreatsDeltaProperty);
            set => SetValue(MalwareThreatsDeltaProperty, value);
        }

        public ulong PendingThreatsCount
        {
            get => (ulong)GetValue(PendingThreatsCountProperty);
            set => SetValue(PendingThreatsCountProperty, value);
        }

        public long PendingThreatsDelta
        {
            get => (long)GetValue(PendingThreatsDeltaProperty);
            set => SetValue(PendingThreatsDeltaProperty, value);
        }

        public KsnState KsnState
        {
            get => (KsnState)GetValue(KsnStateProperty);
            set => SetValue(KsnStateProperty, value);
        }

        public DateTime KsnResponseTimestamp
        {
            get => (DateTime)GetValue(KsnResponseTimestampProperty);
            set => SetValue(KsnResponseTimestampProperty, value);
        }

        /// <summary>
        /// Only looks the bars up and does not push values to them; the Loaded handler and later
        /// count changes do that.
        /// </summary>
        public override void OnApplyTemplate()
        {
            _safeThreatsBar = GetTemplateChild("PART_SafeBar") as MultiProgressTrack;
            _malwareThreatsBar = GetTemplateChild("PART_MalwareBar") as MultiProgressTrack;
            _pendingThreatsBar = GetTemplateChild("PART_PendingBar") as MultiProgressTrack;
        }

        /// <summary>
        /// Static callback for the count properties; it casts the sender back to the panel and
        /// refreshes all bars.
        /// </summary>
        private static void OnThreatsCountChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var self = (KsnPanel)d;
            self.UpdateProgressBar();
        }

        /// <summary>
        /// Each bar receives the fraction of the combined count that it holds, so the three values
        /// add up to 1 when any count is non-zero.
        /// </summary>
        private void UpdateProgressBar()
        {
            double safeThreatsPercent = GetThreatsPersentage(SafeThreatsCount);
            double malwareThreatsPercent = GetThreatsPersentage(MalwareThreatsCount);
            double pendingThreatsPercent = GetThreatsPersentage(PendingThreatsCount);

            if (_safeThreatsBar != null) _safeThreatsBar.Value = safeThreatsPercent;
            if (_malwareThreatsBar != null) _malwareThreatsBar.Value = malwareThreatsPercent;
            if (_pendingThreatsBar != null) _pendingThreatsBar.Value = pendingThreatsPercent;
        }

        /// <summary>
        /// Returns a fraction in 0..1, not a 0..100 percentage: safe 6, malware 3, pending 1 gives
        /// a total of 10 and a value of 0.6 for safe. When all counts are zero it returns 0 instead
        /// of dividing by zero.
        /// </summary>
        private double GetThreatsPersentage(ulong threats)
        {
            var totalSum = SafeThreatsCount + MalwareThreatsCount + PendingThreatsCount;

            return totalSum > 0 ? (double)threats / totalSum : 0;
        }
    }
}
