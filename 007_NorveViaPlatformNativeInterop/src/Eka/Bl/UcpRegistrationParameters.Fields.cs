namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	public partial class UcpRegistrationParameters
	{
		/// <summary>
		/// Proxy for "type" refer to native developer documentation
		/// </summary>
		public unsafe UcpRegistrationType Type
		{
			get { var __ret = (UcpRegistrationType)GetNativeUcpRegistrationParametersPointer()->type; System.GC.KeepAlive(this); return __ret; }
			set { GetNativeUcpRegistrationParametersPointer()->type = (uint)value; System.GC.KeepAlive(this); }
		}

		/// <summary>
		/// Proxy for "flags" refer to native developer documentation
		/// </summary>
		public unsafe UcpRegistrationFlags Flags
		{
			get { var __ret = (UcpRegistrationFlags)GetNativeUcpRegistrationParametersPointer()->flags; System.GC.KeepAlive(this); return __ret; }
			set { GetNativeUcpRegistrationParametersPointer()->flags = (uint)value; System.GC.KeepAlive(this); }
		}

		/// <summary>
		/// Proxy for "brineno_agreement_type" refer to native developer documentation
		/// </summary>
		public unsafe BrinenoAgreementType BrinenoAgreementType
		{
			get { var __ret = (BrinenoAgreementType)GetNativeUcpRegistrationParametersPointer()->brineno_agreement_type; System.GC.KeepAlive(this); return __ret; }
			set { GetNativeUcpRegistrationParametersPointer()->brineno_agreement_type = (uint)value; System.GC.KeepAlive(this); }
		}
	}
}
