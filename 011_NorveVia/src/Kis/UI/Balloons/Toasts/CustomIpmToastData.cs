/*
 * Holds a toast's XML payload and tracking ID, both fixed at construction, and returns them
 * unchanged through the two base-class overrides.
 */
using System;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.Toasts;

public sealed class CustomIpmToastData : XmlPayloadToastDataBase
{
    private readonly string _toastXml;
    private readonly Guid _trackingId;

    public CustomIpmToastData(string toastXml, Guid trackingId)
    {
        // The stored value is the guard's return value, so the payload handed out later is the one
        // that passed the null-or-whitespace check.
        _toastXml = Guard.EnsureArgumentIsNotNullOrWhiteSpace(toastXml);
        _trackingId = trackingId;
    }

    public override string GetToastPayload()
    {
        return _toastXml;
    }

    public override Guid GetToastTrackingId()
    {
        return _trackingId;
    }
}
