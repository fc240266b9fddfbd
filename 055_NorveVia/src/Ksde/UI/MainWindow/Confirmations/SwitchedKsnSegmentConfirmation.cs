using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

namespace NorveVia.Ksde.UI.MainWindow.Confirmations
{
    /// <summary>
    /// The dashboard notice that the KSN segment was switched; the dashboard controller queues it again from its Data when it was not decided.
    /// </summary>
    public sealed class SwitchedKsnSegmentConfirmation : ConfirmationObject
    {
        public SwitchedKsnSegmentConfirmation(SwitchedKSNSegmentData ksnSegment)
        {
            Guard.ArgumentIsNotNull(ksnSegment, nameof(ksnSegment));
            Data = ksnSegment;
        }

        public SwitchedKSNSegmentData Data { get; }
    }
}
