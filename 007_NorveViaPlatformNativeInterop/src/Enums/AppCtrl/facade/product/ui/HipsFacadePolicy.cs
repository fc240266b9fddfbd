using System;

namespace NorveVia.Platform.NativeInterop.Enums.AppCtrl.facade.product.ui;

/// <summary>
/// The application control facade settings' PolicyMandatoriedFields: the flags of the settings a
/// policy enforces, as ApplicationControlFacadeSettings.GetPolicyMandatoriedFields hands them on.
/// </summary>
[Flags]
public enum HipsFacadePolicy : ulong
{
}
