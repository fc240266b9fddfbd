/*
 * Supplies MDR blob information to the UI in two ways: on demand, by reading the active blob info
 * from the blob keeper, and by push, by relaying blob state changes from the events subscription
 * to OnMdrInfoChanged. The constructor subscribes, so notifications can arrive as soon as the
 * instance exists. The handler is wrapped with WeakEventHandler.Wrap, which receives a callback
 * that detaches it from OnBlobStateChangedEvent.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Weak;

namespace NorveVia.Kes.UI.Mdr.Service
{
    internal sealed class MdrInfoProvider : IMdrInfoProvider
    {
        public event Action<BlobInfo> OnMdrInfoChanged;

        private readonly IMdrBlobKeeper _blobKeeper;
        private readonly MdrBlobStateEventsSubscription _eventsSubscription;
        private readonly ComponentTracer _tracer;

        public MdrInfoProvider(IMdrBlobKeeper blobKeeper, MdrBlobStateEventsSubscription eventsSubscription)
        {
            _tracer = ComponentTracer.Get("Mdr", this);

            _blobKeeper = Guard.EnsureArgumentIsNotNull(blobKeeper);
            _eventsSubscription = Guard.EnsureArgumentIsNotNull(eventsSubscription);

            Subscribe(eventsSubscription);
        }

        public BlobInfo GetBlobInfo()
        {
            _tracer.TraceInformation("Getting MDR blob information");

            var blobInfo = new BlobInfo();

            // On a non-success code the error is only traced. The caller still gets whatever
            // blobInfo holds, starting from a fresh BlobInfo, and receives no result code.
            ResultCode resultCode = _blobKeeper.GetActiveBlobInfo(ref blobInfo);
            if (resultCode != ResultCode.sOk)
            {
                _tracer.TraceError($"Error occurred when MDR blob information requesting. ResultCode={resultCode}");
            }

            TraceMdrBlob(blobInfo);

            return blobInfo;
        }

        private void OnBlobStateChanged(BlobInfo info)
        {
            _tracer.TraceInformation("Blob state changed");
            // With no subscribers the notification is dropped. The info received from the event is
            // passed through unchanged, without a new GetBlobInfo call.
            OnMdrInfoChanged?.Invoke(info);
        }

        private void TraceMdrBlob(BlobInfo info)
        {
            _tracer.TraceInformation(
                $"MDR blob status: '{info.Status}', " +
                $"License: " +
                $"v:'{info.LicenseInfo.Version}', " +
                $"e:'{info.LicenseInfo.ExpirationDate}', " +
                $"d:'{info.LicenseInfo.UserDescription}'");
        }

        private void Subscribe(MdrBlobStateEventsSubscription eventsSubscription)
        {
            eventsSubscription.OnBlobStateChangedEvent +=
                WeakEventHandler.Wrap<MdrBlobStateEvents.OnBlobStateChangedHandler>(
                    OnBlobStateChanged,
                    eh => eventsSubscription.OnBlobStateChangedEvent -= eh);
        }
    }
}
