/*
 * Holds combinable support bits; for example 1 | 4 = 5 means integration is supported and a
 * separate license is required.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Enums;

[Flags]
public enum KlProductSupportFlags
{
    NotSupported = 0,
    IntegrationSupported = 1,
    LocalizationSupported = 2,
    SeparateLicenseRequired = 4
}
