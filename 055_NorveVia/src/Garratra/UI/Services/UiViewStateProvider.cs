using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Vpn;
using NorveVia.UI.Framework.BL;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Ksde.UI.Services.ViewNavigation;

namespace NorveVia.Ksde.UI.Services {

	/// <summary>
	/// Provider for BL queries regarding UI view states.
	/// </summary>
	public sealed class UiViewStateProvider : IUIViewState, IUnknownInterface {
		/// <summary>
		/// Tracer for this components.
		/// </summary>
		private static readonly ComponentTracer Tracer = ComponentTracer.Get( CoreTraceComponents.Services );

		private readonly VisibleViewsController _visibleViewsController;

		/// <summary>
		/// The controller is the only source of main window visibility for this provider.
		/// </summary>
		public UiViewStateProvider( VisibleViewsController visibleViewsController ) {
			Guard.ArgumentIsNotNull( visibleViewsController );
			this._visibleViewsController = visibleViewsController;
		}

		public T QueryInterface<T>() {
			throw new System.NotSupportedException();
		}

		/// <inheritdoc />
		public ResultCode IsWindowActive( uint windowId, ref bool isShown ) {
			// The business logic passes a raw id; any value not matching a known window falls
			// through to eNotImplemented.
			var uiWindowId = (UiActiveWindows)windowId;
			Tracer.TraceInformation($"BL requests state of window = {uiWindowId}");

			if ( uiWindowId == UiActiveWindows.MainWindow ) {
				// isShown is only written for the main window; for other ids the caller's value is
				// left unchanged.
				isShown = _visibleViewsController.IsMainWindowVisible;
				Tracer.TraceInformation($"MainWindow is visible = {isShown}");
				
				return ResultCode.sOk;
			}
			return ResultCode.eNotImplemented;
		}
	}
}
