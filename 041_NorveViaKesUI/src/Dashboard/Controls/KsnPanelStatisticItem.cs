/*
 * A statistics item that shows an unsigned count with an optional signed change beside it as one
 * string, written directly into the template's PART_Statistic text block. A change to either the
 * count or the delta rebuilds the text, and applying the template finds the text block and fills
 * it right away.
 */
using NorveVia.UI.Framework.UiKit.Converters.NumberConverters;
using System;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Dashboard.Controls
{
    public class KsnPanelStatisticItem : Platform.UI.Ksn.UserControls.KsnStatisticsItem
    {
        public static readonly DependencyProperty StatisticProperty =
        DependencyProperty.Register(nameof(Statistic), typeof(ulong),
            typeof(KsnPanelStatisticItem),
            new PropertyMetadata(UInt64.MinValue, OnChanged));

        /// <summary>
        /// Shares the OnChanged callback with StatisticProperty, so the text changes when either
        /// the count or the delta changes.
        /// </summary>
        public static readonly DependencyProperty DeltaProperty =
        DependencyProperty.Register(nameof(Delta), typeof(long),
            typeof(KsnPanelStatisticItem),
            new PropertyMetadata(0L, OnChanged));

        private readonly NumberToLongConverter _numberConverter = new NumberToLongConverter();
        private TextBlock? _valueTextBlock;

        public KsnPanelStatisticItem() : base()
        {
        }

        /// <summary>
        /// UpdateValue runs here because changes made before the template existed found no text
        /// block and were dropped.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _valueTextBlock = GetTemplateChild("PART_Statistic") as TextBlock;

            UpdateValue();
        }

        public ulong Statistic
        {
            get => (ulong)GetValue(StatisticProperty);
            set => SetValue(StatisticProperty, value);
        }

        public long Delta
        {
            get => (long)GetValue(DeltaProperty);
            set => SetValue(DeltaProperty, value);
        }

        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var self = (KsnPanelStatisticItem)d;
            self.UpdateValue();
        }

        /// <summary>
        /// Both numbers pass through the same converter; the delta is converted as a magnitude and
        /// its sign is added by hand.
        /// </summary>
        private void UpdateValue()
        {
            var formattedValueObject = _numberConverter.Convert(Statistic);
            var formattedDelta = _numberConverter.Convert(Math.Abs(Delta));
            var formattedValueString = $"{formattedValueObject}";

            // A zero delta keeps just the count. Statistic 1500 with Delta -20 gives the converted
            // 1500 followed by "(-" and the converted 20 and ")".
            if (Delta is > 0)
                formattedValueString = $"{formattedValueObject} (+{formattedDelta})";

            if (Delta is < 0)
                formattedValueString = $"{formattedValueObject} (-{formattedDelta})";

            if (_valueTextBlock != null) _valueTextBlock.Text = formattedValueString;
        }
    }
}
