namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	public partial class UcpRegistrationParameters
	{
		/// <summary>
		/// A new native record, filled through the setters (as the registration step does).
		/// </summary>
		public UcpRegistrationParameters()
		{
		}
	}
}
