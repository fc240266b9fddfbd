using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Ucp.Services
{
    /// <summary>
    /// Receives a requested registration QR code: its side, its bytes row by row and its lifetime.
    /// A short image is reported through the error path.
    /// </summary>
    public sealed class RegistrationQuickResponseCodeRequestCallback
        : IRegistrationQrCodeRequestCallback, IUnknownInterface
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("BrinenoPortal");

        public event EventHandler OnError;

        public event EventHandler OnSuccess;

        public uint CodeSize { get; private set; }

        public IList<byte> CodeData { get; private set; } = new List<byte>();

        public TimeSpan Lifetime { get; private set; } = TimeSpan.Zero;

        public T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        public void Dispose()
        {
        }

        public bool OnRegistrationQrCodeRequestComplete(RegistrationQrCodeRequestResult info)
        {
            uint size = info.ImageSize;
            IList<byte> image = info.Image;
            if (image.Count < (long)size * size)
            {
                Trace.TraceInformation($"Invalid QR-code data: {image.Count} < {size}*{size}");
                return OnRegistrationQrCodeRequestError(unchecked((int)0x89479004), new RegistrationQrCodeRequestError());
            }

            CodeSize = size;
            CodeData = new List<byte>(image);
            Lifetime = TimeSpan.FromSeconds(info.LifeTimeInSeconds);
            OnSuccess?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public bool OnRegistrationQrCodeRequestError(int result, RegistrationQrCodeRequestError info)
        {
            Trace.TraceInformation($"QR-code load failed with: {result:X}");
            OnError?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }
}
