namespace NorveVia.UI.Platform.Services
{
	using NorveVia.Platform.NativeInterop.Structs;
	using NorveVia.UI.Framework.Guards;

	public sealed partial class StructSerializer
	{
		private static partial class SerializationHelper
		{
			/// <summary>
			/// The patch management ask action, written as the other ask actions are.
			/// </summary>
			public static string Serialize(PatchManagementUpdatesFoundAskAction patchManagementUpdatesFoundAskAction)
			{
				Guard.ArgumentIsNotNull(patchManagementUpdatesFoundAskAction);
				return SerializeCore(patchManagementUpdatesFoundAskAction);
			}
		}
	}
}
