namespace NorveVia.Platform.NativeInterop.AvEngine;

/// <summary>
/// Processing-mode codes; 6, 8 and 10 all fit within ProcessingModeMask's low six bits.
/// </summary>
public enum KlavObjectProcessingMode : uint
{
	OnMail = 6u,
	OnDisinfect = 8u,
	OnFirstLaunch = 0xAu
}
