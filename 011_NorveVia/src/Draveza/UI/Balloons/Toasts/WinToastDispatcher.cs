/*
 * Sends toast show, update and remove requests to a queue wrapper, tracing each request first.
 * Only showing asks the availability service for permission; when it refuses, nothing is queued
 * and null is returned instead of a controller. Updates and removals go straight to the queue
 * wrapper without that check.
 */
using NorveVia.Kis.UI.Toasts;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Balloons.Toasts;
using NorveVia.UI.Platform.Toasts;

namespace NorveVia.Kis.UI.Balloons.Toasts
{
    /// <inheritdoc cref="IWinToastDispatcher" />
    public sealed class WinToastDispatcher : IWinToastDispatcher
    {
        /// <summary>
        /// Consulted only on the show path, never for updates or removals.
        /// </summary>
        private readonly ToastAvaliabilityService _toastAvaliabilityService;
        private readonly IWinToastQueueWrapper    _toastQueueWrapper;

        /// <summary>
        /// Initializes a new instance of <see cref="WinToastDispatcher" />
        /// </summary>
        /// <param name="toastAvaliabilityService"><see cref="ToastAvaliabilityService" /></param>
        /// <param name="toastQueueWrapper"><see cref="IWinToastQueueWrapper" /></param>
        public WinToastDispatcher(ToastAvaliabilityService toastAvaliabilityService,
                                  IWinToastQueueWrapper    toastQueueWrapper)
        {
            // Both dependencies are checked before assignment, so the dispatcher never holds a
            // null collaborator.
            Guard.ArgumentIsNotNull(toastAvaliabilityService);
            Guard.ArgumentIsNotNull(toastQueueWrapper);

            _toastAvaliabilityService = toastAvaliabilityService;
            _toastQueueWrapper        = toastQueueWrapper;
        }

        /// <inheritdoc />
        public IToastController ShowToast(XmlPayloadToastDataBase toastData)
        {
            ToastTracer.TraceProcessingInformation(toastData, "TryShow");

            return TryShow(toastData);
        }

        /// <inheritdoc />
        public IToastController UpdateToast(XmlPayloadToastDataBase toastData)
        {
            ToastTracer.TraceProcessingInformation(toastData, "Update");

            // Not gated by availability, so an update reaches the queue even when new toasts would
            // be refused.
            return _toastQueueWrapper.UpdateWinToast(toastData);
        }

        /// <inheritdoc />
        public void RemoveToast(XmlPayloadToastDataBase toastData)
        {
            ToastTracer.TraceProcessingInformation(toastData, "Remove");
            // Removal is keyed by the tag alone; the group is not passed.
            _toastQueueWrapper.RemoveWinToast(toastData.Tag);
        }

        private IToastController TryShow(XmlPayloadToastDataBase toast)
        {
            if (!_toastAvaliabilityService.CanShowToast())
            {
                ToastTracer.TraceInformation($"Toast Tag='{toast.Tag}' Group='{toast.Group}' will not be shown due to restictions in {nameof(ToastAvaliabilityService)}");

                // Callers of ShowToast must handle this null controller.
                return null;
            }

            return _toastQueueWrapper.ShowWinToast(toast);
        }
    }
}
