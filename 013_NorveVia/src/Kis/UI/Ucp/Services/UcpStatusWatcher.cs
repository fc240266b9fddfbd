/*
 * Watches connection status events and reports a single outcome, success or error, to the injected
 * handler. Status changes are compared with the previous status: a connect submits success, and a
 * register starts a 30 second watchdog that later submits success if Connected never arrives. A
 * failed-registration status submits an error only after OnRegistrationFailed has recorded a
 * result code. SubmitSuccess and SubmitError share one interlocked flag, so only the first one to
 * run reaches the handler.
 */
using System;
using System.Threading;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Timers;
using ITimer = NorveVia.UI.Framework.Threading.Timers.ITimer;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.Ucp.Services
{
	public class UcpStatusWatcher
	{
		protected static readonly ComponentTracer Tracer = ComponentTracer.Get("BrinenoPortal");
		private const int ConnectionTimeoutSec = 30;
		private readonly IUcpStatusHandler _handler;
		private readonly ITimer _connectedStatusWatchDog;
		private readonly TimeSpan _connectionTimeout = TimeSpan.FromSeconds(ConnectionTimeoutSec);
		private UcpConnectionStatus _status = UcpConnectionStatus.Unregistered;
		private bool _hasRegistrationFailed;
		/// <summary>
		/// Holds the first nonzero code passed to SetRegistrationFailed, because the
		/// compare-exchange writes only while the field is 0.
		/// </summary>
		private int _registrationFailedResultCode;
		/// <summary>
		/// Starts at 0 and is set to 1 by the first SubmitSuccess or SubmitError. It is never
		/// reset, so each instance delivers at most one outcome.
		/// </summary>
		private int _submitSessionResultLock;

		public UcpStatusWatcher(IUcpStatusHandler handler)
		{
			Guard.ArgumentIsNotNull(handler);
			_handler = handler;
			// The watchdog's callback runs on a thread-pool timer thread, so OnConnectingTimeout
			// can race with status events; the shared submit flag settles that race.
			_connectedStatusWatchDog = TimerFactory.CreateOnTp(OnConnectingTimeout);
		}
		
		public void OnConnectionStatusChanged(object sender, DataEventArgs<UcpConnectionStatus> status)
		{
			var correctStatus = status.Value;
			var prevStatus = _status;
			// The previous status is saved before overwriting, because each transition test below
			// needs both the old and the new value.
			_status = correctStatus;
			Tracer.TraceInformation($"uis token registration status changed from {prevStatus} to {correctStatus}");
			
			if (UcpConnectionStatusMethods.HasConnected(prevStatus, correctStatus))
			{
				Tracer.TraceInformation("successfully connected by uis token");
				SubmitSuccess();
			}
			else if (UcpConnectionStatusMethods.HasRegistered(prevStatus, correctStatus))
			{
				Tracer.TraceInformation("successfully registered by uis token, wait for Connected");
				OnWaitingForConnected();
			}
			else if (UcpConnectionStatusMethods.HasRegistrationFailed(prevStatus, correctStatus))
			{
				Tracer.TraceInformation($" got connectionStatus {status} while registration by uis token");
				// A failed status alone does not end the session; an error is submitted only once
				// a failure code has been recorded.
				if (_hasRegistrationFailed)
				{
					SubmitError();
				}
			}
		}
		
		public void OnRegistrationFailed(object sender, DataEventArgs<UcpResultCode> resultCode)
		{
			SetRegistrationFailed((int)resultCode.Value);
			Tracer.TraceWarning("Could not register by uis token " + resultCode.Value);
			OnRegistrationFailed();
			// If the status is still Unregistered the error goes out now; otherwise it waits for a
			// later failed-status change.
			if (UcpConnectionStatusMethods.IsUnregistered(_status))
			{
				SubmitError();
			}
		}
		
		protected void SetRegistrationFailed(int resultCode)
		{
			// Keeps the earliest code: with calls passing 5 and then 7, the field stays 5.
			Interlocked.CompareExchange(ref _registrationFailedResultCode, resultCode, 0);
			_hasRegistrationFailed = true;
		}

		protected void SubmitError()
		{
			// Whichever submit wins the exchange from 0 to 1 runs its callback; a later success or
			// error is dropped.
			if (Interlocked.CompareExchange(ref _submitSessionResultLock, 1, 0) == 0)
			{
				OnUcpError();
			}
		}

		protected void SubmitSuccess()
		{
			if (Interlocked.CompareExchange(ref _submitSessionResultLock, 1, 0) == 0)
			{
				OnUcpRegistered();
			}
		}
		
		protected virtual void OnUcpRegistered()
		{
			_connectedStatusWatchDog.Stop();
			_handler.OnUcpRegistered();
		}
		
		protected virtual void OnWaitingForConnected()
		{
			// Arms the watchdog so a registered session that never reaches Connected still ends
			// after 30 seconds.
			_connectedStatusWatchDog.Start(_connectionTimeout);
		}
		
		protected virtual void OnRegistrationFailed()
		{
			_handler.OnRegistrationFailed(_registrationFailedResultCode);
		}
		
		protected virtual void OnUcpError()
		{
			_connectedStatusWatchDog.Stop();
			_handler.OnUcpError(_registrationFailedResultCode);
		}

		private void OnConnectingTimeout()
		{
			Tracer.TraceInformation($"Couldn't transit to Connected state in {ConnectionTimeoutSec} sec, current state {_status}");
			// submit positive result on timeout, because UIS already in registred state
			SubmitSuccess();
		}
	}
}
