/*
 * Builds the chart's drawers from the supplied components and pushes fresh data into their
 * providers. The constructor asks WifiDrawersFactory for one provider/drawer pair per provider
 * type. A type whose settings are null, or that no component carries, yields nulls, and its
 * provider field stays null. Draw stores the frequency line that the DraftOutputInfo frequency
 * lambdas read and hands it to every drawer. It then clears the cached output info and assigns new
 * data to each present provider, timing each step. Mouse moves update only the cursor provider,
 * and only after the first Draw.
 */
using NorveVia.UI.Framework.Extensions.Dictionaries;
using NorveVia.Kis.UI.WiFiAnalyzer.Controls;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.AccessPoint;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.Base;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.HowToUseSignalStreight;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.MouseCursor;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.XAxis;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.YAxis;
using NorveVia.Kis.UI.WiFiAnalyzer.ViewModel;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.Components;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers
{
	/// <summary>
	/// Содержит весь функционал отрисовки списков сигналов WiFi сетей
	/// </summary>
	public sealed class WifiDrawer : IDisposable
	{
		private readonly ComponentTracer _tracer;
		private readonly List<IDrawer> _drawers = new List<IDrawer>();
		private readonly XAxisDrawerDataProvider? _xAxisDrawerDataProvider;
		private readonly YAxisDrawerDataProvider? _yAxisDrawerDataProvider;
		private readonly AccessPointDrawerDataProvider? _accessPointDrawerDataProvider;
		private readonly MouseCursorDrawerDataProvider? _mouseCursorDrawerDataProvider;
		private readonly HowToUseSignalStreightDrawerDataProvider? _howToUseSignalStreightDrawerDataProvider;
		private readonly WifiChartSettings _settings;
		private readonly DraftOutputInfo _draftOutputInfo;
		private readonly IPresenter _presenter;

		/// <summary>
		/// Stays null until the first Draw. The min/max frequency lambdas passed to DraftOutputInfo
		/// dereference it, so they are only valid after Draw has run.
		/// </summary>
		private FrequencyLine? _frequencyLine;
		/// <summary>
		/// Last cursor position pushed to the cursor provider, so repeated events at the same point
		/// cause no new data assignment.
		/// </summary>
		private DraftCoord _oldPosition;

		/// <summary>
		/// Создает новый экземпляр класса <see cref="WifiDrawer"/>
		/// </summary>
		/// <param name="presenter">Нутро чарта</param>
		/// <param name="settings">Настройки чарта</param>
		/// <param name="drawers">Набор декораторов</param>
		/// <param name="chartId">Идентификатор чарта</param>
		public WifiDrawer(IPresenter presenter, WifiChartSettings settings, ObservableCollection<IBaseComponent> drawers, Guid chartId)
		{
			_settings = Guard.EnsureArgumentIsNotNull(settings);
			_presenter = Guard.EnsureArgumentIsNotNull(presenter);

			// The handler is removed again in Dispose. Until Draw sets the frequency line, the
			// handler returns without doing anything.
			_presenter.Interaction.MouseMove += OnMouseMove;

			_tracer = ComponentTracer.Get("WiFiAnalyzerChart", $"{chartId}.");
			// The lambdas are read when the output info asks for them, so size, offsets and ranges
			// follow the presenter and settings as they change. The upper signal bound is extended
			// by one drawing interval: with a maximum of -20 and an interval of 10, the bound is
			// -10.
			_draftOutputInfo = new DraftOutputInfo(
				widthFunc: () => _presenter.Width,
				heightFunc: () => _presenter.Height,
				offsetsFunc: () => _settings.Offsets,
				minFrequencyMHzFunc: () => _frequencyLine!.MinFrequencyMHz,
				maxFrequencyMHzFunc: () => _frequencyLine!.MaxFrequencyMHz,
				minSignalStrengthFunc: () => _settings.MinSignalStrength,
				maxSignalStrengthFunc: () => _settings.MaxSignalStrength + _settings.SignalStrengthDrawingInterval);

			var coordSpace = new CoordSpace(_draftOutputInfo);
			var factory = new WifiDrawersFactory(coordSpace, _presenter, chartId);
			// GetDrawer evaluates the settings lambda once. It returns the first component whose
			// DataProvider is of the requested type, paired with a new drawer. If the settings are
			// null or no component matches, it returns (null, null).
			var (dataProviderX, drawerX) = factory.GetDrawer<XAxisDrawerDataProvider>(drawers, () => settings.XAxisDrawerSettings);
			_xAxisDrawerDataProvider = dataProviderX;
			var (dataProviderY, drawerY) = factory.GetDrawer<YAxisDrawerDataProvider>(drawers, () => settings.YAxisDrawerSettings);
			_yAxisDrawerDataProvider = dataProviderY;
			var (dataProviderAp, drawerAp) = factory.GetDrawer<AccessPointDrawerDataProvider>(drawers, () => settings.AccessPointDrawerSettings);
			_accessPointDrawerDataProvider = dataProviderAp;
			var (dataProviderMc, drawerMc) = factory.GetDrawer<MouseCursorDrawerDataProvider>(drawers, () => settings.MouseCursorDrawerSettings);
			_mouseCursorDrawerDataProvider = dataProviderMc;
			var (dataProviderHts, drawerHts) = factory.GetDrawer<HowToUseSignalStreightDrawerDataProvider>(drawers, () => settings.HowToUseSignalStreightDrawerSettings);
			_howToUseSignalStreightDrawerDataProvider = dataProviderHts;
			// The list order decides the order in which drawers receive SetFrequencyLine and
			// Dispose.
			_drawers.AddRange(new[] { drawerX, drawerY, drawerAp, drawerMc, drawerHts });
			_drawers.RemoveAll(d => d == null); // новый DataProvider без указания Settings попадет в Drawers(которые null), надо такие убирать

			_tracer.TraceInformation($".ctor WifiDrawer. Drawers: {_drawers.Dump()}");
		}

		/// <inheritdoc/>
		public void Dispose()
		{
			_tracer.TraceInformation("Dispose wifi drawer");
			_presenter.Interaction.MouseMove -= OnMouseMove;

			// Unsubscribing first keeps this object's handler from setting cursor data while the
			// drawers are being disposed.
			_drawers.ForEach(d => d.Dispose());
		}

		/// <summary>
		/// Поставить задання на отрисовку ченара
		/// </summary>
		/// <param name="frequencyLine">Набор данных для отрисовки по горизонтальной оси</param>
		/// <param name="accessPoints">Набор данных для отрисовки по вертикальной оси</param>
		/// <param name="selectedAccessPoint">Выделенная точка</param>
		/// <param name="reason">Аргументация отрисовки (для логов)</param>
		public void Draw(FrequencyLine frequencyLine, IEnumerable<AccessPointViewModel> accessPoints, AccessPointViewModel selectedAccessPoint, string reason)
		{
			Guard.ArgumentIsNotNull(accessPoints);
			_frequencyLine = Guard.EnsureArgumentIsNotNull(frequencyLine);

			// Every drawer receives the new frequency line before any provider gets new data.
			_drawers.ForEach(d => d.SetFrequencyLine(_frequencyLine));

			// Cleared after the frequency line is replaced, so values derived from the old range
			// are not reused.
			_draftOutputInfo.ResetCache();

			// Each key is added at most once per call, so Add cannot hit a duplicate.
			var drawingByTime = new Dictionary<string, ulong>();
			if (_xAxisDrawerDataProvider != null)
			{
				drawingByTime.Add("XAxis", MeasureTime(
					() => _xAxisDrawerDataProvider!.Data = new XAxisDrawerData(_frequencyLine.Channels, selectedAccessPoint)));
			}

			if (_yAxisDrawerDataProvider != null)
			{
				drawingByTime.Add("YAxis", MeasureTime(
					() => _yAxisDrawerDataProvider!.Data = new YAxisDrawerData(
						_settings.MinSignalStrength, _settings.MaxSignalStrength, _settings.SignalStrengthDrawingInterval)));
			}

			if (_accessPointDrawerDataProvider != null)
			{
				drawingByTime.Add("AccessPoint", MeasureTime(
					() => _accessPointDrawerDataProvider!.Data = new AccessPointDrawerData(accessPoints, selectedAccessPoint)));
			}

			if (_mouseCursorDrawerDataProvider != null)
			{
				// Each redraw resets the cursor data to NaN rather than keeping the last mouse
				// position.
				drawingByTime.Add("MouseCursor", MeasureTime(
					() => _mouseCursorDrawerDataProvider!.Data = new MouseCursorDrawerData(DraftCoord.NaN)));
			}

			if (_howToUseSignalStreightDrawerDataProvider != null)
			{
				drawingByTime.Add("HowToUse", MeasureTime(
					() => _howToUseSignalStreightDrawerDataProvider!.Data = new HowToUseSignalStreightDrawerData()));
			}

			// Durations are whole milliseconds, so several sub-millisecond steps can sum to 0.
			var totalTime = drawingByTime.Sum(d => d.Value);
			_tracer.TraceInformation($"Redraw chart, reason: {reason}. Durations (ms): {drawingByTime.Dump()}, total={totalTime} ms");
		}

		/// <summary>
		/// Отследить отрисовку мышки внутри графика
		/// </summary>
		private void OnMouseMove(object sender, MouseEventArgs e)
		{
			// Ignores moves before the first Draw, and also when no cursor component was
			// configured.
			if (_frequencyLine == null || _mouseCursorDrawerDataProvider == null)
				return;

			var position = _presenter.MousePositionProvider.GetMousePosition(e);
			if (position != _oldPosition)
			{
				_mouseCursorDrawerDataProvider.Data = new MouseCursorDrawerData(position);
				_oldPosition = position;
			}
		}

		/// <summary>
		/// Замерить время, затраченное на выполнение действия <paramref name="action"/>
		/// </summary>
		/// <returns>Количество миллисекунд, затраченное на выполнение начального кода</returns>
		internal static ulong MeasureTime(Action action)
		{
			// Uses wall-clock time and truncates the result by casting. A step of 15.9 ms reports
			// 15, and anything under 1 ms reports 0.
			var start = DateTime.Now;
			action();
			return (ulong)DateTime.Now.Subtract(start).TotalMilliseconds;
		}
	}
}
