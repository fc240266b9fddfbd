/*
 * Pulls traffic statistics for the period chosen in the traffic view settings, sums the
 * per-application byte totals, and fetches the per-application list with current per-second rates,
 * exposing all of it as properties. The constructor runs Update once, so the properties are filled
 * before the object is used. Update builds its query from PeriodType each time.
 * GetTrafficStatistics instead takes a caller-supplied query, logs each period, and then fills the
 * same properties.
 */
using System.Collections.Generic;
using System.Linq;

using NorveVia.Kis.UI.NetworkMonitor.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Extensions;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NetworkMonitor.Service;

public sealed class TrafficStatisticsProvider
{
	private readonly ITrafficStatisticsProvider _trafficStatisticsProvider;
	private readonly NetworkActivityService _networkActivityService;
	private readonly NetworkActivityViewSettings _networkActivityViewSettings;
	private readonly NetworkTrafficViewSettings _networkTrafficViewSettings;
	private readonly ITimeProvider _timeProvider;

	public TrafficStatisticsProvider(
		ITrafficStatisticsProvider trafficStatisticsProvider,
		NetworkActivityService networkActivityService,
		NetworkActivityViewSettings networkActivityViewSettings,
		NetworkTrafficViewSettings networkTrafficViewSettings,
		ITimeProvider timeProvider)
	{
		Guard.ArgumentIsNotNull(trafficStatisticsProvider);
		Guard.ArgumentIsNotNull(networkActivityService);
		Guard.ArgumentIsNotNull(networkActivityViewSettings);
		Guard.ArgumentIsNotNull(networkTrafficViewSettings);
		Guard.ArgumentIsNotNull(timeProvider);

		_timeProvider = timeProvider;
		_trafficStatisticsProvider = trafficStatisticsProvider;
		_networkTrafficViewSettings = networkTrafficViewSettings;
		_networkActivityService = networkActivityService;
		_networkActivityViewSettings = networkActivityViewSettings;

		Update();
	}

	/// <summary>
	/// Read live from the view settings, so changing it there alters the period used by the next
	/// Update.
	/// </summary>
	public PeriodType PeriodType => _networkTrafficViewSettings.PeriodType;
	public ulong BytesPerSecondSent => _bytesPerSecondSent;
	public ulong BytesPerSecondReceived => _bytesPerSecondReceived;
	public ulong BytesSent { get; private set; }
	public ulong BytesReceived { get; private set; }

	public TrafficStatistics TrafficStatistics { get; private set; } = null!;

	public IList<AppStatistics> AppStatisticsList { get; private set; } = null!;
	/// <summary>
	/// Backing fields are needed because the per-second rates are written through out parameters of
	/// GetAppStatisticsList, and C# properties cannot be passed as out arguments.
	/// </summary>
	private ulong _bytesPerSecondSent;
	private ulong _bytesPerSecondReceived;

	public void Update()
	{
		// Period, offset and quant all derive from the same PeriodType. The statistics are
		// requested for the product profile with an empty user id.
		TrafficStatistics = _trafficStatisticsProvider.GetTrafficStatistics(new PragueStatisticsObtainingConfiguration(
			period: PeriodCalculator.GetStatisticsPeriod(PeriodType),
			periodOffset: PeriodCalculator.GetPeriodOffset(PeriodType),
			quant: PeriodCalculator.GetStatisticsQuant(PeriodType),
			profileName: Platform.NativeInterop.ProfileName.Product,
			userId: string.Empty,
			timeProvider: _timeProvider));
		Guard.IsNotNull(TrafficStatistics, $"Received null {nameof(this.TrafficStatistics)}", nameof(this.TrafficStatistics));

		// Example: two applications with Total.BytesIn of 100 and 250 give a BytesReceived of 350.
		// With no applications, the seed 0 is returned.
		BytesReceived = TrafficStatistics.AppTaffic.Aggregate(0UL,
			(sum, appTrafficData) => sum + appTrafficData.Total.BytesIn);

		BytesSent = TrafficStatistics.AppTaffic.Aggregate(0UL,
			(sum, appTrafficData) => sum + appTrafficData.Total.BytesOut);

		// The rates are obtained separately from TrafficStatistics, using the activity view
		// settings rather than the traffic view settings.
		AppStatisticsList = _networkActivityService.GetAppStatisticsList(
			_networkActivityViewSettings, out _bytesPerSecondReceived, out _bytesPerSecondSent);
		Guard.IsNotNull(AppStatisticsList, $"Received null App Statistics", nameof(AppStatisticsList));
	}

	public TrafficStatistics GetTrafficStatistics(PragueStatisticsObtainingConfiguration pragueStatisticsObtainingConfiguration)
	{
		// The stored statistics now reflect the caller's configuration rather than PeriodType,
		// until the next Update replaces them.
		TrafficStatistics = _trafficStatisticsProvider.GetTrafficStatistics(pragueStatisticsObtainingConfiguration);

		System.Diagnostics.Trace.TraceInformation("Traffic Statistics:");

		foreach (TrafficByPeriod trafficByPeriods in TrafficStatistics.TrafficByPeriods)
		{
			System.Diagnostics.Trace.TraceInformation(
				$"SerId:  {trafficByPeriods.SerId} PeriodStart: {trafficByPeriods.PeriodStart} BytesIn: {trafficByPeriods.BytesIn} BytesOut: {trafficByPeriods.BytesOut}");
		}

		Guard.IsNotNull(TrafficStatistics, $"Received null {nameof(this.TrafficStatistics)}", nameof(this.TrafficStatistics));

		BytesReceived = TrafficStatistics.AppTaffic.Aggregate(0UL,
			(sum, appTrafficData) => sum + appTrafficData.Total.BytesIn);

		BytesSent = TrafficStatistics.AppTaffic.Aggregate(0UL,
			(sum, appTrafficData) => sum + appTrafficData.Total.BytesOut);

		AppStatisticsList = _networkActivityService.GetAppStatisticsList(
			_networkActivityViewSettings, out _bytesPerSecondReceived, out _bytesPerSecondSent);
		Guard.IsNotNull(AppStatisticsList, $"Received null App Statistics", nameof(AppStatisticsList));

		return TrafficStatistics;
	}
}
