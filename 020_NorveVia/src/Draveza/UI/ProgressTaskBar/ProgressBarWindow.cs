#if !USING_CODE_ANALYSIS

using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.ProgressTaskBar
{
	public class ProgressBarWindow : Window
	{
		public double ProgressValue
		{
			get { return (double)GetValue(ProgressValueProperty); }
			set { SetValue(ProgressValueProperty, value); }
		}

		public TaskBarState ProgressState
		{
			get { return (TaskBarState)GetValue(ProgressStateProperty); }
			set { SetValue(ProgressStateProperty, value); }
		}

		protected IntPtr Hwnd { get; private set; }

		protected override void OnSourceInitialized(System.EventArgs e)
		{
			base.OnSourceInitialized(e);

			if (PresentationSource.FromVisual(this) is HwndSource window)
			{
				Hwnd = window.Handle;
			}
		}

		protected override void OnClosed(System.EventArgs e)
		{
			base.OnClosed(e);

			if(_taskbarList != null)
				_taskbarList.Do(taskbarList => { Marshal.ReleaseComObject(taskbarList); });
		}

		private Task<Option<ITaskbarList3>> GetTaskbarListAsync()
		{
			return _retriveTaskbarTask ?? (_retriveTaskbarTask = Task<Option<ITaskbarList3>>.Factory.StartNew(() =>
			{
				Option<ITaskbarList3> obj;

				if (_taskbarList == null)
				{
					InitializeTaskbarList();
				}

				obj = _taskbarList;

				return obj;
			}));
		}

		private void InitializeTaskbarList()
		{
			_taskbarList = Option.None<ITaskbarList3>();

			if (!Environment.OSVersion.IsWin7OrHigher())
			{
				return;
			}

			ITaskbarList taskbarList = null;

			try
			{
				var value = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("56FDF344-FD6D-11d0-958A-006097C9A090"))) as ITaskbarList;

				if (value == null)
				{
					return;
				}

				taskbarList = value;
				taskbarList.HrInit();
				_taskbarList = Option.FromReference<ITaskbarList3>((ITaskbarList3)taskbarList).Otherwise(() => Tracer.TraceInformation("Could not obtain ITaskbarList3 interface"));
			}
			catch(Exception ex)
			{
				if (taskbarList != null)
				{
					Marshal.ReleaseComObject(taskbarList);
				}

				if (ex is InvalidCastException || ex is OutOfMemoryException)
				{
					ex.TraceExceptionSuppressed("Unable to query ITaskbarList3 interface");
				}
				else
				{
					throw;
				}
			}
		}

		public static readonly DependencyProperty ProgressValueProperty = DependencyProperty.Register(
			nameof(ProgressValue),
			typeof(double),
			typeof(ProgressBarWindow),
			new PropertyMetadata(
				0.0,
				ProgressValueChanged,
				(o, value) => CoerceProgressValue((double)value)
			)
		);

		public static readonly DependencyProperty ProgressStateProperty = DependencyProperty.Register(
			nameof(ProgressState),
			typeof(TaskBarState),
			typeof(ProgressBarWindow),
			new PropertyMetadata(
				TaskBarState.Default,
				ProgressStateChanged
			)
		);

		private static readonly ComponentTracer Tracer = ComponentTracer.Get("Controls");
		private Option<ITaskbarList3> _taskbarList;
		private Task<Option<ITaskbarList3>> _retriveTaskbarTask;

		private static double CoerceProgressValue(double value)
		{
			if (double.IsNaN(value))
			{
				value = 0.0;
			}
			else
			{
				value = Math.Max(value, 0.0);
				value = Math.Min(1.0, value);
			}
			return value;
		}

		private static void ProgressStateChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
		{
			var progressBarWindow = (ProgressBarWindow)dependencyObject;
			progressBarWindow.SetProgressState((TaskBarState)dependencyPropertyChangedEventArgs.NewValue);
		}

		private static void ProgressValueChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
		{
			var progressBarWindow = (ProgressBarWindow)dependencyObject;
			progressBarWindow.SetProgressValue((double)dependencyPropertyChangedEventArgs.NewValue);
		}

		private void SetProgressValue(double progress)
		{
			Tracer.TraceInformation($"Progress bar value: {progress}");
			ulong progressValue = (ulong)(progress * 1000.0);
			GetTaskbarListAsync()
				.ContinueOnUi(t => t.Do(taskbar => { taskbar.SetProgressValue(Hwnd, progressValue, 1000L); }), DispatcherPriority.Normal, true);
		}

		private void SetProgressState(TaskBarState state)
		{
			Tracer.TraceInformation($"Progress bar state: {state}");
			GetTaskbarListAsync().ContinueOnUi(t => t.Do(taskbar => { taskbar.SetProgressState(Hwnd, (state == TaskBarState.Default) ? TaskbarProgressStateFlags.NoProgress : TaskbarProgressStateFlags.Normal); }), DispatcherPriority.Normal, true);
		}
	}
}


#endif
