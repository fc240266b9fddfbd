/*
 * Tracks the change requests of a set of settings containers while a native settings apply runs,
 * and raises Completed once every request has been acknowledged. The constructor flattens each
 * container's task manager requests and PragueAdHoc requests into two separate lists, and a
 * request id is simply a position in one of those lists. Update callbacks find the request by id,
 * apply it to the configuration they receive and hand the result back by ref. Completion callbacks
 * pass the result code to the owning container and decrement a shared counter when the container
 * accepts it. Completed fires when that counter reaches zero.
 */
namespace NorveVia.UI.Platform.Services.Settings.AggregatedSettings
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;

	using NorveVia.Platform.NativeInterop.Eka;
	using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
	using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
	using NorveVia.Platform.NativeInterop.Enums.ApplicationInfrastructure;
	using NorveVia.Platform.NativeInterop.Structs;
	using NorveVia.UI.Framework.Extensions.Collections;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Framework.Log;
	using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
	using NorveVia.UI.Platform.Services.Settings.TaskManager2;
	using NorveVia.UI.Platform.Services.Settings.TaskManager2.ChangeRequest;

	internal partial class AggregatedSettingsModifier : IAggregatedSettingsModifier
	{
		private readonly IPragueStructureConverter _pragueStructureConverter;

		/// <summary>
		/// Position N holds the container and that container's local index for task manager request
		/// id N; for containers A with 2 requests and B with 1 the list is (A,0),(A,1),(B,0), so id
		/// 2 resolves to B's request 0.
		/// </summary>
		private readonly IList<Tuple<SettingsContainer, Int32>> _taskManagerChangeRequestsMapping = new List<Tuple<SettingsContainer, Int32>>();
		/// <summary>
		/// Same layout for PragueAdHoc requests, but numbered independently, so id 0 here and id 0
		/// in the task manager list name different requests.
		/// </summary>
		private readonly IList<Tuple<SettingsContainer, Int32>> _pragueAdHocChangeRequestsMapping = new List<Tuple<SettingsContainer, Int32>>();
		private readonly ComponentTracer _tracer;

		private EventHandler _completed;
		/// <summary>
		/// Starts at the total of both lists and is decremented with Interlocked, because
		/// completion callbacks may arrive on different threads.
		/// </summary>
		private Int32 _numberRemainingRequests;

		public AggregatedSettingsModifier(
			IPragueStructureConverter pragueStructureConverter,
			IEnumerable<SettingsContainer> settingsContainers,
			ComponentTracer tracer)
		{
			Guard.ArgumentIsNotNull(pragueStructureConverter);
			Guard.ArgumentIsNotNull(settingsContainers);
			Guard.ArgumentIsNotNull(tracer);

			this._pragueStructureConverter = pragueStructureConverter;

			this._tracer = tracer;

			foreach (SettingsContainer settingsContainer in settingsContainers)
			{
				if (settingsContainer.TaskManagerChangeRequestsCount > 0)
				{
					this._taskManagerChangeRequestsMapping.AddRange(
						Enumerable.Range(0, settingsContainer.TaskManagerChangeRequestsCount)
							.Select(v => Tuple.Create(settingsContainer, v)));
				}

				if (settingsContainer.PragueAdHocChangeRequestsCount > 0)
				{
					this._pragueAdHocChangeRequestsMapping.AddRange(
						Enumerable.Range(0, settingsContainer.PragueAdHocChangeRequestsCount)
							.Select(v => Tuple.Create(settingsContainer, v)));
				}
			}

			this._numberRemainingRequests = this._taskManagerChangeRequestsMapping.Count + this._pragueAdHocChangeRequestsMapping.Count;
		}

		/// <summary>
		/// Custom accessors let a handler that subscribes after all requests have completed still
		/// be called, immediately, on the subscribing thread.
		/// </summary>
		public event EventHandler Completed
		{
			add
			{
				if (value != null)
				{
					this._completed += value;
					if (this.IsCompleted)
					{
						value(this, EventArgs.Empty);
					}
				}
			}

			remove
			{
				if (value != null)
				{
					this._completed -= value;
				}
			}
		}

		/// <summary>
		/// True whenever the counter is at or below zero, which includes a modifier built from
		/// containers with no requests at all.
		/// </summary>
		public Boolean IsCompleted
		{
			get
			{
				return !this.HasManyChangeRequests;
			}
		}

		public Boolean UpdateTaskConfiguration(UInt32 requestId, UInt32 options, ref TaskConfiguration configuration)
		{
			Guard.ArgumentIsNotNull(configuration);

			IConfigurationChangeRequest<TaskConfiguration> request = this.FindTaskManagerChangeRequest(requestId);
			if (request == null)
			{
				this._tracer.TraceError($"Change request '{requestId}' not found.");
				return false;
			}

			this._tracer.TraceInformation($"Update task configuration by request '{requestId}', " +
				$"options = '{(TaskConfigurationOptions)options}'");
			// The ref argument is overwritten with whatever Apply returns, so on the null path
			// below the caller's configuration is left null as well as getting false.
			configuration = request.Apply(configuration);
			if (configuration == null)
			{
				this._tracer.TraceError($"Request.Apply returned null. RequestId: '{requestId}'");
				return false;
			}

			return true;
		}

		public Boolean ConfigurationUpdateRequestCompleted(UInt32 requestId, Int32 result, UInt32 newRevision)
		{
			ResultCode resultCode = (ResultCode)result;
			if (resultCode == ResultCode.sOk)
			{
				this._tracer.TraceInformation($"Request '{requestId}' applied successfully. Revision: '{newRevision}'");
			}
			else
			{
				this._tracer.TraceWarning($"Request '{requestId}' applied with error. Revision: '{newRevision}'. Error code: '{resultCode}'");
			}

			// Returns true whether or not the code was sOk; the error is only traced and forwarded
			// to the container, which decides whether it counts as completion.
			this.OnTaskManagerChangeRequestCompleted(requestId, resultCode);
			return true;
		}

		public Boolean UpdateTaskConfiguration_PragueAdHoc(UInt32 requestId, ref PragueStructureWrapper configuration)
		{
			Guard.ArgumentIsNotNull(configuration);

			IConfigurationChangeRequest<Cfg> request = this.FindPragueAdHocChangeRequest(requestId);
			if (request == null)
			{
				this._tracer.TraceError($"Change request (PragueAdHoc) '{requestId}' not found.");
				return false;
			}

			// The native wrapper is converted to Cfg for the request and back afterwards, so the
			// caller's wrapper is replaced only when Apply produced a non-null result.
			Cfg tmpConfiguration = _pragueStructureConverter.Convert(configuration);
			tmpConfiguration = request.Apply(tmpConfiguration);
			if (tmpConfiguration == null)
			{
				this._tracer.TraceError($"Request.Apply (PragueAdHoc) returned null. RequestId: '{requestId}'");
				return false;
			}

			configuration = _pragueStructureConverter.Convert(tmpConfiguration);

			return true;
		}

		public Boolean ConfigurationUpdateRequestCompleted_PragueAdHoc(UInt32 requestId, Int32 result, UInt32 newRevision)
		{
			ResultCode resultCode = (ResultCode)result;
			if (resultCode == ResultCode.sOk)
			{
				this._tracer.TraceInformation($"Request (PragueAdHoc) '{requestId}' applied successfully. Revision: '{newRevision}'");
			}
			else
			{
				this._tracer.TraceWarning($"Request (PragueAdHoc) '{requestId}' applied with error. Revision: '{newRevision}'. Error code: '{resultCode}'");
			}

			this.OnPragueAdHocChangeRequestCompleted(requestId, resultCode);

			return true;
		}

		private IConfigurationChangeRequest<TaskConfiguration> FindTaskManagerChangeRequest(UInt32 requesId)
		{
			return this.FindChangeRequest(
				this._taskManagerChangeRequestsMapping,
				(c, i) => c.GetTaskManagerChangeRequest(i),
				requesId);
		}

		private IConfigurationChangeRequest<Cfg> FindPragueAdHocChangeRequest(UInt32 requesId)
		{
			return this.FindChangeRequest(
				this._pragueAdHocChangeRequestsMapping,
				(c, i) => c.GetPragueAdHocChangeRequest(i),
				requesId);
		}

		private IConfigurationChangeRequest<TSettings> FindChangeRequest<TSettings>(
			IList<Tuple<SettingsContainer, Int32>> requestsMapping,
			Func<SettingsContainer, Int32, IConfigurationChangeRequest<TSettings>> requestAccessor,
			UInt32 requestId)
		{
			// Ids past the end of the list yield null, which the update callbacks report as a
			// not-found error; the bound check also keeps the Int32 cast inside the list.
			if (requestId >= 0 && requestId < requestsMapping.Count)
			{
				Tuple<SettingsContainer, Int32> settingsRequest = requestsMapping[(Int32)requestId];
				return requestAccessor(settingsRequest.Item1, settingsRequest.Item2);
			}

			return null;
		}

		private void OnTaskManagerChangeRequestCompleted(UInt32 requesId, ResultCode result)
		{
			this.OnChangeRequestCompleted(
				this._taskManagerChangeRequestsMapping,
				(c, i, res) => c.OnTaskManagerChangeRequestCompleted(i, res),
				requesId,
				result);
		}

		private void OnPragueAdHocChangeRequestCompleted(UInt32 requesId, ResultCode result)
		{
			this.OnChangeRequestCompleted(
				this._pragueAdHocChangeRequestsMapping,
				(c, i, res) => c.OnPragueAdHocChangeRequestCompleted(i, res),
				requesId,
				result);
		}

		private void OnChangeRequestCompleted(
			IList<Tuple<SettingsContainer, Int32>> requestsMapping,
			Func<SettingsContainer, Int32, ResultCode, Boolean> complete,
			UInt32 requestId,
			ResultCode result)
		{
			if (requestId >= 0 && requestId < requestsMapping.Count)
			{
				Tuple<SettingsContainer, Int32> settingsRequest = requestsMapping[(Int32)requestId];
				// The counter is read before calling the container, so when the container returns
				// false nothing is decremented and Completed fires only if the count was already
				// at or below zero.
				Int32 remaining = Volatile.Read(ref this._numberRemainingRequests);
				if (complete(settingsRequest.Item1, settingsRequest.Item2, result))
				{
					// Decrement returns the new value, so the callback that takes the count from 1
					// to 0 is the one that raises Completed.
					remaining = Interlocked.Decrement(ref this._numberRemainingRequests);
				}

				if (remaining <= 0)
				{
					// With no subscribers the null-conditional call does nothing; a handler added
					// later is still invoked by the add accessor.
					this._completed?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		private Boolean HasManyChangeRequests
		{
			get
			{
				return this._numberRemainingRequests > 0;
			}
		}
	}
}
