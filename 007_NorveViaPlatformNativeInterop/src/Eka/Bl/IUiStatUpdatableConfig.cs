/*
 * Returns the current UI statistics settings as UiStatisticsInfo; IUiStatUpdatableConfigEvents
 * signals when they are updated.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0xabe770cc)]
    public interface IUiStatUpdatableConfig : IUnknownInterface, IDisposable
    {
        UiStatisticsInfo GetConfig();
    }
}
