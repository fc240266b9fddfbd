/*
 * Handles the outcome of a registration QR-code request. On completion it checks that the image
 * holds at least size×size bytes, then stores the lifetime and a boolean matrix and raises
 * OnSuccess. Short data is routed into the error callback with eDataCorrupted. Errors record the
 * result code and raise OnError, so listeners read the properties when either event fires.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Ksde.UI.Ucp.ViewModel
{
    public sealed class RegistrationQuickResponseCodeRequestCallback
        : IRegistrationQrCodeRequestCallback, IUnknownInterface
    {
        public RegistrationQuickResponseCodeRequestCallback()
        {
        }

        public event EventHandler? OnError;

        public event EventHandler? OnSuccess;

        public T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        public void Dispose()
        {
            return;
        }

        public bool OnRegistrationQrCodeRequestComplete(RegistrationQrCodeRequestResult info)
        {
            uint size = info.ImageSize;

            // The product is computed as long so a large uint size cannot overflow, e.g. size 21
            // needs at least 441 bytes.
            if (info.Image.Count < ((long)size * size))
            {
                Trace.TraceInformation($"Invalid QR-code data: {info.Image.Count} < {size}*{size} ");
                // Returning here leaves Lifetime and QrCodeData unchanged.
                OnRegistrationQrCodeRequestError((int)ResultCode.eDataCorrupted,
                    new RegistrationQrCodeRequestError());
                return true;
            }

            Lifetime = TimeSpan.FromSeconds(info.LifeTimeInSeconds);
            bool[,] image = new bool[size, size];

            // Bytes are read row by row, so with size 3 the cell image[1,2] comes from byte 5. Any
            // nonzero byte sets the cell true.
            int c = 0;
            for (uint i = 0; i < size; ++i)
            {
                for (uint j = 0; j < size; ++j)
                {
                    image[i, j] = info.Image[c++] != 0;
                }
            }

            QrCodeData = new QrCodeMatrix(image);

            OnSuccess?.Invoke(this, EventArgs.Empty);

            return true;
        }

        public bool OnRegistrationQrCodeRequestError(int result, RegistrationQrCodeRequestError info)
        {
            Trace.TraceInformation($"QR-code load failed with: {result:X}");
            LastResult = (ResultCode)result;
            OnError?.Invoke(this, EventArgs.Empty);

            return true;
        }

        private static readonly ComponentTracer Trace = ComponentTracer.Get(global::NorveVia.Ksde.UI.Log.TraceComponents.Ucp);

        /// <summary>
        /// This stays eUnexpected until an error arrives, and a later success does not reset it.
        /// </summary>
        public ResultCode LastResult { get; private set; } = ResultCode.eUnexpected;

        public QrCodeMatrix QrCodeData { get; private set; } = QrCodeMatrix.Empty;

        public TimeSpan Lifetime { get; private set; } = TimeSpan.Zero;
    }
}
