namespace NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing
{
	public partial class MigrationAgreement
	{
		/// <summary>
		/// Proxy for "path" refer to native developer documentation
		/// </summary>
		public unsafe string Path
		{
			get { var __ret = new string(Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)&GetNativeMigrationAgreementPointer()->path)); System.GC.KeepAlive(this); return __ret; }
			set { Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)&GetNativeMigrationAgreementPointer()->path, value); System.GC.KeepAlive(this); }
		}

		/// <summary>
		/// Proxy for "type" refer to native developer documentation
		/// </summary>
		public unsafe MigrationAgreementType Type
		{
			get { var __ret = (MigrationAgreementType)GetNativeMigrationAgreementPointer()->type; System.GC.KeepAlive(this); return __ret; }
			set { GetNativeMigrationAgreementPointer()->type = (uint)value; System.GC.KeepAlive(this); }
		}

		/// <summary>
		/// Proxy for "accepted" refer to native developer documentation
		/// </summary>
		public unsafe bool Accepted
		{
			get { var __ret = GetNativeMigrationAgreementPointer()->accepted != 0; System.GC.KeepAlive(this); return __ret; }
			set { GetNativeMigrationAgreementPointer()->accepted = (byte)(value ? 1 : 0); System.GC.KeepAlive(this); }
		}
	}
}
