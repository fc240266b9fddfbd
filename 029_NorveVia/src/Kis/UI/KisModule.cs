#region using

using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.Ui.AlertTool;
using NorveVia.Kis.Ui.Apptool;
using NorveVia.Kis.Ui.DyfiTool;
using NorveVia.Kis.Ui.FsTool;
using NorveVia.Kis.Ui.Hips;
using NorveVia.Kis.Ui.IpmTool;
using NorveVia.Kis.Ui.KeyTool;
using NorveVia.Kis.Ui.MainMenu;
using NorveVia.Kis.Ui.Nc;
using NorveVia.Kis.Ui.PcTool;
using NorveVia.Kis.Ui.PmTool;
using NorveVia.Kis.Ui.PmTool.Backup;
using NorveVia.Kis.Ui.PsTool;
using NorveVia.Kis.Ui.RemotePcDetector;
using NorveVia.Kis.Ui.ScanTool;
using NorveVia.Kis.Ui.SecTool;
using NorveVia.Kis.Ui.UpdaterTool;
using NorveVia.Kis.Ui.WebCheckTool;
using NorveVia.Kis.Ui.WebTool.PermanentUi;
using NorveVia.Kis.Ui.Wf;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.IoC;
using System;
using PlatformProductType = NorveVia.Platform.UI.Shell.Services.ProductType;
using NorveVia.Ui.Services;
using NorveVia.Kis.Ui.RebootToCleanTool;
using NorveVia.Kis.Ui.WelcomeTool;
using NorveVia.Kis.Ui.RescueTool;
using NorveVia.Kis.Ui.WebTool;
using NorveVia.UI.Visuals;
using NorveVia.Platform.UI.Shell.ShellToolbar;
using NorveVia.Ui.Framework.Uikit.Visual;
using System.Resources;
using NorveVia.Kis.Ui.ScanTool.Blackbirder;
using NorveVia.Kis.Ui.SkyTool;
using NorveVia.UI.Shell.NotificationCenterTool.TreatmentTool;
using NorveVia.Platform.UI.Ipm;
using NorveVia.Kis.Ui.IpmTool.SecureConnectionFailed;
using NorveVia.UI.Core;
using NorveVia.Ui.Framework.Uikit.Nativeservices;
using NorveVia.Kis.Ui.PcTool.Pages.PermanentUI;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Ui.Common.Diagnostics.PerformanceTools;
using NorveVia.Kis.Ui.DevicesTool;
using NorveVia.Kis.Ui.Funnel;

#endregion

namespace NorveVia.Kis.UI
{
	/// <summary>
	/// Модуль инициализации компонентов и панелей KIS.
	/// </summary>
	public partial class KisModule : PlatformModule
	{
		/// <summary>
		/// The product type is wrapped in Lazy so it is only worked out when Value is first read,
		/// and that result is reused on every later read. This keeps the check out of the
		/// constructor, which does nothing beyond passing the container to the base module.
		/// </summary>
		private Lazy<PlatformProductType> _productType;
		/// <summary>
		/// Negated flag: true means the Zennonix Fs case does not apply. Keep the "Not" sense in mind
		/// when combining it with the other flags.
		/// </summary>
		private Lazy<bool> _isNotZennonixFs;
		/// <summary>
		/// Same negated sense as _isNotZennonixFs, here for Ps.
		/// </summary>
		private Lazy<bool> _isNotZennonixPs;
		/// <summary>
		/// Also deferred until first read, like the product type.
		/// </summary>
		private Lazy<bool> _isFreeAntivirus;
		
		

		/// <summary>
		/// Конструктор класса
		/// </summary>
		/// <param name="container">контейнер</param>
		public KisModule(IUnityContainer container) : base(container) { }
	}
}
