using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // Interface that is notified for account based licenses change event:
    // license change/lost/onboarding, only when motivation is not from user action

    [Interface(Id = 1784203099)]
    public interface ILicenseAccountBasedChangeEvent : IUnknownInterface, System.IDisposable
    {
        // Notification about account based licenses change event:
        // license change/lost/onboarding, only when motivation is not from user action
        // return false - unknown event id, true - message processed OK

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnAccountBasedChange(CheckInfo checkInfo);
    }
}
