using System.Runtime.CompilerServices;

using NorveVia.UI.Framework.Eka.NativeServices;



namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.Balloons {
#region "Enums"
/// <summary>
/// Starts at 0 and must match the native numbering.
/// </summary>
public enum RegistrationMessageType : uint {
	FailedToGetRegistrationForm = 0x00000000,
	FailedToSendRegistrationData = 0x00000001,
	// Named by the Kart status bar and scan page (the online registration link); not pinned by the code: the next free values.
	RegisterMessage = 0x00000002,
	RegistrationErrorCodeUndefined = 0x00000003,
}
#endregion
}
