/*
 * Registers the reports feature in the container. The registrations cover a read-only SQLite
 * connection factory, description, system-information and active-task providers, the reports
 * window with its view model, a named region manager, the threat event reader, an Eka proxy for
 * report cleaning and an explicit ReportsDataSource constructor. Run only registers types; the
 * database path is looked up when the container invokes the factory lambda.
 */
using System;
using NorveVia.Kis.UI.Reporting.Services;
using NorveVia.Kis.UI.Reporting.View;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Reporting.ViewModel.NewReports;
using NorveVia.Kis.UI.Reporting.ViewModel.NewReports.ActiveTaskProvider;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Platform.Reports.Model;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Threats;
using NorveVia.UI.Platform.Services.Reports;
using Microsoft.Data.Sqlite;
using Prism.Regions;

namespace NorveVia.Kis.UI.Bootstrapping;

public static class ReportTypesInitializer
{
	private const string ReportsRegionManagerName = "ReportsRegionManager";

	/// <summary>
	/// {0} receives the reports database path. Mode=ReadOnly makes every connection from the
	/// factory read-only.
	/// </summary>
	private static string ConnectionString = "Data Source={0};Mode=ReadOnly";

	public static void Run(IUnityContainer container)
	{
		// The path is read from ILegacyDbSource when this lambda runs and is captured in the
		// string. For example, a path of reports.db gives "Data Source=reports.db;Mode=ReadOnly".
		// Each call of the returned delegate builds a new, unopened SqliteConnection, which the
		// caller must open and dispose.
		container.RegisterType<Func<SqliteConnection>>(
			c =>
			{
				var legacyDbSourceService = c.Resolve<ILegacyDbSource>();
				var connectionString = string.Format(ConnectionString, legacyDbSourceService.ReportsSqLiteDatabasePath());

				return () => new SqliteConnection(connectionString);
			});

		container.RegisterType<IEventsPaneDescriptionProvider, EventsPaneDescriptionProvider>();
		container.RegisterType<IReportsSystemInformationProvider, ReportsSystemInformationProvider>();
		container.RegisterType<IActiveTaskProvider, KisActiveTaskProvider>(LifetimeType.Hierarchical);

		container.RegisterViewAndViewModelFactory<NewReportsWindow, ReportsListViewModel>();
		// The region manager is registered only under ReportsRegionManagerName, so consumers must
		// resolve it with that name.
		container.RegisterType(
			typeof(IRegionManager),
			typeof(RegionManager),
			LifetimeType.External,
			name: ReportsRegionManagerName);
		container.RegisterType<IEventReader<ThreatInfo>, ThreatEventReader>();

		container.RegisterEkaService<IReportCleanerProxy>();

		// The constructor is picked by these three resolved parameter types in this order.
		// Changing ReportsDataSource's constructor signature requires updating this list.
		container.RegisterType(
			typeof(ReportsDataSource),
			new InjectionConstructor(
				new ResolvedParameter<IReportStateProvider>(),
				new ResolvedParameter<ThreatEventProvider>(),
				new ResolvedParameter<ProductType>()));
	}
}
