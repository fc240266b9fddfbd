/*
 * Wraps a native application record, adding Hash, Info and NativePath to the fields
 * ApplicationBase compares, and defines value equality over all of them. Its pointer accessor
 * reinterprets the same native address as the derived layout.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1458949221u)]
	public partial class Application : ApplicationBase, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal unsafe global::ksc_settings_compatibility.Hips.Application* NativeApplicationBasePointer()
		{
			return (global::ksc_settings_compatibility.Hips.Application*)GetNativeValue();
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals([global::System.Diagnostics.CodeAnalysis.AllowNull] object obj)
		{
			if (obj == null)
			{
				return false;
			}
			Application application = obj as Application;
			if (application == null)
			{
				return false;
			}
			bool num = false;
			// Runs ApplicationBase.Equals first, so Name and all four rule lists must match before
			// Hash is compared. Info and NativePath are read only after that, and any mismatch
			// leaves num false.
			if (base.Equals((object)application) && Hash == application.Hash)
			{
				string info = application.Info;
				if (Info == info)
				{
					string nativePath = application.NativePath;
					num = NativePath == nativePath;
				}
			}
			bool result = num;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
