using System;
using System.Windows;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;

namespace NorveVia.Kart.UI.Services.UiStatistics
{
	internal sealed class DummyUiEventCloseWindowService : IIUiEventCloseWindowService
	{
		public void SendWindowClosedEvent(Window window)
		{
		}
	}

	public sealed class DummyUiEventStatisticsSettingsStorage : IUiEventStatisticsSettingsStorage
	{
		/// <summary>
		/// Each call returns a fresh default settings object; nothing is stored or loaded.
		/// </summary>
		public UiEventStatisticsSettings GetSettings() => new UiEventStatisticsSettings();

#pragma warning disable 67
		public event Action SettingsUpdated;
#pragma warning restore 67
	}

	public sealed class KartUiEventFactory : UiEventFactory
	{
		public KartUiEventFactory(Func<EventGroup, EventAction, UiStatisticsData, UiEventBuilder> uiEventBuilder) : base(uiEventBuilder)
		{
		}
	}
}
