/*
 * Adapts a native skipped-balloons store to ISkippedBalloons via BaseProxy. Both explicit members
 * throw the NativeObjectCall.Absent() exception.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class SkippedBalloonsProxy : BaseProxy, ISkippedBalloons
    {
        internal unsafe SkippedBalloonsProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// value is ref, so a count preset to 0 stays 0 after the exception.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ISkippedBalloons.GetSkippedBalloonsCount(ref uint @value) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The caller's list reference is neither replaced nor filled.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ISkippedBalloons.GetSkippedBalloons(ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.SkippedBalloon> @balloons) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
