/*
 * Drives a notification that closes itself after a timeout or offers to write a manual dump. A
 * timer started in the constructor calls OnTimeout. The close command, the timeout and MakeDump
 * all set CloseRequested to true, which is the signal a view can watch. MakeDump writes the dump
 * before closing and then opens the support view.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;
using System;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Support.ViewModel
{
	public sealed class ManualDumpNotificationViewModel : BaseViewModel
	{
		/// <summary>
		/// Backing field; set only through CloseRequested so the timer is stopped along with it.
		/// </summary>
		private bool _closeRequested;
		private readonly ITimer _timer;
		private readonly ViewNavigator _viewNavigator;

		public ICommand CloseCommand { get; private set; }

		public ICommand MakeDumpCommand { get; private set; }

		public ProductType ProductType { get; private set; }

        /// <summary>
        /// Setting true stops the timer, so a close that has already happened is not followed by a
        /// timeout setting it again. Setting false does not restart the timer. Every set is traced
        /// and raises PropertyChanged, even when the value is unchanged.
        /// </summary>
        public bool CloseRequested
		{
			get
			{
				return _closeRequested;
			}
			set
			{
				_closeRequested = value;
				if (value)
				{
					_timer.Stop();
				}
				Tracer.TraceInformation($"ManualDumpNotificationViewModel.CloseRequested = {value}");
				RaisePropertyChanged(nameof(CloseRequested));
			}
		}
        public ManualDumpNotificationViewModel(TimeSpan timeout, ViewNavigator viewNavigator, ProductType productType)
			: base("Support")
		{
			Guard.ArgumentIsNotNull(viewNavigator, "viewNavigator");
			_viewNavigator = viewNavigator;
			ProductType = productType;
			CloseCommand = new DelegateCommand(delegate
			{
				CloseRequested = true;
			});
			MakeDumpCommand = new DelegateCommand(MakeDump);
			Tracer.TraceInformation($"ManualDumpNotificationViewModel, timeout={timeout}");
			// The timer is started last, after the commands and fields it depends on are ready.
			_timer = TimerFactory.CreateOnTp(OnTimeout);
			_timer.Start(timeout);
		}

		private void OnTimeout()
		{
			base.Tracer.TraceInformation("On timeout");
			CloseRequested = true;
		}

		private void MakeDump()
		{
			base.Tracer.TraceInformation("ManualDumpNotificationViewModel: Make manual dump");
			// The dump is written before the close flag is set and before the support view is
			// shown.
			DumpWriterService.WriteManualDump();
			CloseRequested = true;
			_viewNavigator.ShowSupport();
		}
	}
}
