using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;

namespace NorveVia.Kis.UI.SellScreen.Service
{
    /// <summary>
    /// The trial availability callback that SellScreenService hands to the provider: a received list
    /// with an OK result raises OnSuccess, any other result raises OnError with its code.
    /// </summary>
    public sealed class TrialAvailabilityCallback : ITrialAvailabilityCallback
    {
        public event Action<IList<TrialLicenseInfo>> OnSuccess;

        public event Action<ResultCode> OnError;

        public bool OnTrialAvailabilityReceived(int result, IList<TrialLicenseInfo> trialAvailability)
        {
            if ((ResultCode)result == ResultCode.sOk)
            {
                OnSuccess?.Invoke(trialAvailability);
            }
            else
            {
                OnError?.Invoke((ResultCode)result);
            }
            return true;
        }

        public T QueryInterface<T>() => throw new NotSupportedException();
    }
}
