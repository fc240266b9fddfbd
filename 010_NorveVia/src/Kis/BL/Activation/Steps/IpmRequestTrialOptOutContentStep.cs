/*
 * Requests an array of TryTierButton IPM content and passes Done the buttons as a list. The base
 * class invokes the array handler when content arrives and the missed handler when it does not.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Common;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class IpmRequestTrialOptOutContentStep : IpmRequestContentArrayStep
{
	public required IScenarioStep<IList<TryTierButton>> Done { get; set; }

	/// <summary>
	/// A null array yields an empty list, while missing content hands Done null, so the next step
	/// receives two different values for these cases.
	/// </summary>
	protected override bool OnContentReceived(IContentArray content)
	{
		var contents = new List<TryTierButton>();
		
		if (content != null)
		{
			// Each element is unwrapped with GetContent and cast in order, so a three-element
			// array gives a three-item list in the same order.
			for (uint i = 0; i < content.Count(); i++)
			{
				contents.Add((TryTierButton)content.Get(i).GetContent());
			}
			
			Trace.InfoInterpolated($"TryTierButton content received. Count - {content.Count()}");
		}
		
		Controller.ExecuteStep(Done, contents);
		return true;
	}
	
	protected override bool OnContentMissed()
	{
		Controller.ExecuteStep(Done, null);
		return true;
	}
	
	protected override string RequestTimeoutStatsLabel => "KIS.Activation.IPM.TrialOptOut.Request.Timeout";
	protected override string IpmUnavailableStatsLabel => "KIS.Activation.IPM.TrialOptOut.Request.Failed";

	protected override uint ContentId { get; } = EkaStructId.Get<TryTierButton>();
}
