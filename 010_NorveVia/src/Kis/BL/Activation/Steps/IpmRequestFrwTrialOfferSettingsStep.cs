/*
 * Requests the FrwTrialOfferSettings IPM content and hands it to Done as an Option. Received
 * content is cast and wrapped with Option.FromReference, and missing content becomes Option.None,
 * so Done never gets a bare null. The statistics labels use the TrialOptOut names.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Common;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class IpmRequestFrwTrialOfferSettingsStep : IpmRequestContentStep
{
	public required IScenarioStep<Option<FrwTrialOfferSettings>> Done { get; set; }
	
	protected override bool OnContentReceived(EkaStruct content, bool isDefault)
	{
		// The base class delivers a generic EkaStruct; the cast depends on it being the type that
		// ContentId names.
		var optOut = ((FrwTrialOfferSettings)content);
			
		Controller.ExecuteStep(Done, Option.FromReference(optOut));
		return true;
	}

	protected override bool OnContentMissed()
	{
		Controller.ExecuteStep(Done, Option.None<FrwTrialOfferSettings>());
		return true;
	}
	
	protected override string RequestTimeoutStatsLabel => "KIS.Activation.IPM.TrialOptOut.Request.Timeout";
	protected override string IpmUnavailableStatsLabel => "KIS.Activation.IPM.TrialOptOut.Request.Failed";

	protected override uint ContentId { get; } = EkaStructId.Get<FrwTrialOfferSettings>();
}
