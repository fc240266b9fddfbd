/*
 * Requests the RetailToSubscription IPM content and passes it to Done wrapped in an Option, with
 * Option.None when the content is missing, so the next step always receives an Option rather than
 * null.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Common;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class IpmRequestOptionalSubscribeStep : IpmRequestContentStep
{
	public required IScenarioStep<Option<RetailToSubscription>> Done { get; set; }

	protected override bool OnContentReceived(EkaStruct content, bool isDefault)
	{
		// The cast depends on the base class delivering content of the type named by ContentId.
		var offer = ((RetailToSubscription)content);

		Controller.ExecuteStep(Done, Option.FromReference(offer));
		return true;
	}

	protected override bool OnContentMissed()
	{
		Controller.ExecuteStep(Done, Option.None<RetailToSubscription>());
		return true;
	}

	protected override string RequestTimeoutStatsLabel => "KIS.Activation.IPM.OptionalSubscribe.Request.Timeout";
	protected override string IpmUnavailableStatsLabel => "KIS.Activation.IPM.OptionalSubscribe.Request.Failed";

	protected override uint ContentId { get; } = EkaStructId.Get<RetailToSubscription>();
}
