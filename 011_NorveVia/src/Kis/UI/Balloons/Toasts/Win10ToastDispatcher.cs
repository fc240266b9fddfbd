/*
 * Passes Windows 10 toast requests to a toast factory, and only showing is gated by an
 * availability check; updating and removing go straight to the factory. Each public method first
 * traces the toast data with an operation label.
 */
namespace NorveVia.Kis.UI.Balloons.Toasts
{
    using NorveVia.Kis.UI.Toasts;
    using NorveVia.UI.Core.Toasts;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Balloons.Toasts;
    using NorveVia.UI.Platform.Toasts;


    public class Win10ToastDispatcher : IWin10ToastDispatcher
    {
        /// <see cref="IWin10ToastDispatcher"/>
        public Win10ToastDispatcher(ToastAvaliabilityService toastAvaliabilityService, IWin10ToastFactory toastFactory)
        {
            // Both dependencies go through the guard before they are stored, because every later
            // call uses them without its own check.
            Guard.ArgumentIsNotNull(toastAvaliabilityService, null, nameof(toastAvaliabilityService));
            Guard.ArgumentIsNotNull(toastFactory, null, nameof(toastFactory));

            _toastAvaliabilityService = toastAvaliabilityService;
            _toastFactory = toastFactory;
        }


        /// <see cref="IWin10ToastDispatcher"/>
        public IToastController ShowToast(Win10ToastData toastData)
        {
            // The trace labels this operation with the name of the private method that does the
            // work.
            ToastTracer.TraceProcessingInformation(toastData, nameof(TryShow));

            return TryShow(toastData);
        }

        /// <see cref="IWin10ToastDispatcher"/>
        public IToastController UpdateToast(Win10ToastData toastData)
        {
            ToastTracer.TraceProcessingInformation(toastData, "Update");

            // Unlike showing, an update does not consult the availability service.
            return _toastFactory.UpdateWin10Toast(toastData);
        }

        /// <see cref="IWin10ToastDispatcher"/>
        public void RemoveToast(Win10ToastData toastData)
        {
            ToastTracer.TraceProcessingInformation(toastData, "Remove");

            // Removal is keyed only by the toast's Tag, not by the rest of its data.
            _toastFactory.RemoveWin10Toast(toastData.Tag);
        }


        private IToastController TryShow(Win10ToastData toast)
        {
            if (!_toastAvaliabilityService.CanShowToast())
            {
                ToastTracer.TraceInformation($"Cannot show toast Tag '{toast.Tag}' due {nameof(ToastAvaliabilityService)}.{nameof(ToastAvaliabilityService.CanShowToast)}");
                // A refused toast yields null instead of a controller, so callers of ShowToast
                // must handle a null result.
                return null;
            }

            return _toastFactory.ShowWin10Toast(toast);
        }


        private readonly ToastAvaliabilityService _toastAvaliabilityService;
        private readonly IWin10ToastFactory _toastFactory;
    }
}
