/*
 * Draws one pair of bars for input and output traffic by setting the heights of two template parts
 * in proportion to MaxValue and the control's own height. A change to input, output or MaxValue,
 * and each load or resize, redraws the bars. A value change that exceeds MaxValue first raises it
 * through TrafficChart.OptimizeMaxTrafficValue. Hovering publishes the item's data context as the
 * enclosing chart's selected data, and leaving clears it.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using NorveVia.Kis.UI.NetworkMonitor.ViewModel;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Kis.UI.NetworkMonitor.UserControls.TrafficChartControls;

public class TrafficChartItem: Control
{
	public static readonly DependencyProperty MaxValueProperty =
		DependencyProperty.Register(
			nameof(MaxValue), typeof(ulong), typeof(TrafficChartItem),
			new PropertyMetadata((ulong)0, OnMaxValueChanged));

	public static readonly DependencyProperty InputValueProperty =
		DependencyProperty.Register(
			nameof(InputValue), typeof(ulong), typeof(TrafficChartItem),
			new PropertyMetadata((ulong)0, OnInputValueChanged));

	public static readonly DependencyProperty OutputValueProperty =
		DependencyProperty.Register(
			nameof(OutputValue), typeof(ulong), typeof(TrafficChartItem),
			new PropertyMetadata((ulong)0, OnOutputValueChanged));

	private FrameworkElement? _inputValueColumn;
	private FrameworkElement? _outputValueColumn;

	static TrafficChartItem()
	{
		// Makes the control look up the default style keyed by its own type, which is where its
		// template with the parts read in OnApplyTemplate comes from.
		DefaultStyleKeyProperty.OverrideMetadata(
			typeof(TrafficChartItem),
			new FrameworkPropertyMetadata(typeof(TrafficChartItem)));
	}

	public TrafficChartItem()
	{
		Loaded += (_, _) => DrawData();
		SizeChanged += (_, _) => DrawData();
		MouseEnter += (_, _) =>
									{
										TrafficChart? trafficChart = this.FindVisualParent<TrafficChart>();
										if (trafficChart != null)
											trafficChart.SelectedTrafficData = (TrafficData)DataContext;
									};

		MouseLeave += (_, _) =>
									{
										TrafficChart? trafficChart = this.FindVisualParent<TrafficChart>();
										if (trafficChart != null)
											trafficChart.SelectedTrafficData = null;
									};
	}

	public ulong MaxValue
	{
		get => (ulong)GetValue(MaxValueProperty);
		set => SetValue(MaxValueProperty, value);
	}

	private static void OnMaxValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is TrafficChartItem self)
		{
			self.DrawData();
		}
	}

	public ulong InputValue
	{
		get => (ulong)GetValue(InputValueProperty);
		set => SetValue(InputValueProperty, value);
	}

	private static void OnInputValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is TrafficChartItem self)
		{
			// This class only raises MaxValue, never lowers it, so the bars keep their scale after
			// values drop. Raising it also triggers the redraw in OnMaxValueChanged before the one
			// below.
			self.UpdateMaxTrafficValue();
			self.DrawData();
		}
	}

	public ulong OutputValue
	{
		get => (ulong)GetValue(OutputValueProperty);
		set => SetValue(OutputValueProperty, value);
	}

	private static void OnOutputValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is TrafficChartItem self)
		{
			self.UpdateMaxTrafficValue();
			self.DrawData();
		}
	}

	public override void OnApplyTemplate()
	{
		_inputValueColumn = GetTemplateChild("PART_Input") as FrameworkElement;
		_outputValueColumn = GetTemplateChild("PART_Output") as FrameworkElement;
	}

	private void DrawData()
	{
		// Until the template is applied both parts are null and drawing is skipped; the Loaded
		// handler redraws afterwards.
		if (_inputValueColumn == null || _outputValueColumn == null)
			return;

		SetColumnHeight(InputValue, _inputValueColumn);
		SetColumnHeight(OutputValue, _outputValueColumn);

		// The taller column goes underneath (z 0) so the shorter one stays visible on top. With
		// equal values, input is drawn above output.
		_inputValueColumn.SetValue(Panel.ZIndexProperty, InputValue > OutputValue ? 0 : 1);
		_outputValueColumn.SetValue(Panel.ZIndexProperty, InputValue > OutputValue ? 1 : 0);
	}

	private void SetColumnHeight(ulong trafficValue, FrameworkElement column)
	{
		// Example: an ActualHeight of 100 and a MaxValue of 1000 give 0.1 pixel per byte. So 500
		// bytes become 50 pixels, and 3 bytes (0.3) are raised to 1 pixel so that non-zero traffic
		// stays visible.
		if (trafficValue == 0)
			column.Height = 0;
		else if (trafficValue * GetBytesPerPixelDelta() < 1)
			column.Height = 1;
		else
			column.Height = trafficValue * GetBytesPerPixelDelta();
	}

	private void UpdateMaxTrafficValue()
	{
		ulong maxValue = Math.Max(InputValue, OutputValue);
		if (maxValue > MaxValue)
		{
			MaxValue = TrafficChart.OptimizeMaxTrafficValue(maxValue);
		}
	}

	/// <summary>
	/// A MaxValue of 0 yields 0 instead of dividing by zero, which puts every non-zero value at the
	/// 1-pixel minimum.
	/// </summary>
	private double GetBytesPerPixelDelta() => MaxValue != 0 ? ActualHeight / MaxValue : 0;
}
