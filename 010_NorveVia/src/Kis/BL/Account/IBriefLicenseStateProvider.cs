/*
 * Supplies the brief license state through a try-style getter, whose out value may be null when it
 * returns false, and a change event.
 */
using NorveVia.UI.Core.Events;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kis.BL.Account
{
    public interface IBriefLicenseStateProvider
    {
        bool GetIpmBriefState([MaybeNullWhen(false)] out IpmBriefState ipmBriefState);
        event DataEventHandler<IpmBriefState> Changed;
    }
}
