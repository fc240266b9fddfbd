/*
 * Requests extend-license content for a list of license ids through the IPM extend content
 * provider and passes the result to Done. Execute sends a null or empty list straight to the
 * missed path, which hands Done a null list; otherwise the base class calls RequestContent with
 * the list as its parameter. The provider answers through OnResult, which clears the cancel handle
 * and routes to either the not-available path or OnContentReady, which then invokes
 * OnContentReceived. CancelRequest cancels a pending request and drops its handle.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Common;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class IpmRequestExtendButtonContentStep : IpmBaseRequestContentStep, IScenarioStep<IList<Guid>>, IExtendLicenseContentAsyncCallback
{
	public IScenarioStep<IList<ExtendLicenseContent>> Done { get; set; } = new NoneScenarioStep<IList<ExtendLicenseContent>>();
	
	public void Execute(IList<Guid> licenses)
	{
		if (licenses == null || licenses.Count == 0)
		{
			OnContentMissed();
		}
		else
			ExecuteWithParams(licenses);
	}

	protected override ResultCode RequestContent(object stepParams)
	{
		Trace.TraceInformation("IPM content for frw licenses request started");
		return 
			Services.IpmExtendContentProvider.GetExtendLicenseContentAsync((IList<Guid>)Guard.EnsureArgumentIsNotNull(stepParams), this,
			out _cancellable);
	}

	protected override void CancelRequest(string reason)
	{
		Trace.InfoInterpolated($"Cancel IPM content for extend button request: {reason}");
		_cancellable?.Cancel();
		_cancellable = null;
	}
	
	private bool OnContentReceived(IList<ExtendLicenseContent> content)
	{
		Controller.ExecuteStep(Done, content);
		return true;
	}

	protected override bool OnContentMissed()
	{
		Controller.ExecuteStep(Done, null);
		return true;
	}

	protected override uint ContentId { get; } = EkaStructId.Get<ExtendApplicationButtonSettings>();
	protected override string RequestTimeoutStatsLabel => "KIS.Activation.IPM.ExtendApplicationButtonSettings.Request.Timeout";
	protected override string IpmUnavailableStatsLabel => "KIS.Activation.IPM.ExtendApplicationButtonSettings.Request.Failed";

	/// <summary>
	/// Set by the provider call in RequestContent and cleared when a result arrives or the request
	/// is cancelled.
	/// </summary>
	private ICancellable _cancellable = null;
	
	ResultCode IExtendLicenseContentAsyncCallback.OnResult(int result, IList<ExtendLicenseContent> contents)
	{
		// The request has finished, so its handle must not be cancelled later.
		_cancellable = null;
		if (contents == null || contents.Count == 0)
		{
			// Null or empty contents count as not available; the lambda gives true for any result
			// other than sOk or sFalse, so sFalse with an empty list gives false.
			OnContentIsNotAvailable(() => result != (int)ResultCode.sOk && result != (int)ResultCode.sFalse);
		}
		else
		{
			OnContentReady(() => OnContentReceived(contents));
		}
		return ResultCode.sOk;
	}
}
