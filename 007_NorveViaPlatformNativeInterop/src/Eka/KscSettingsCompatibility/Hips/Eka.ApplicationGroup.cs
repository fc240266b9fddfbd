/*
 * Wraps a native application group, extending ApplicationBase with a Parent and an Applications
 * list, and defines equality over the base fields, Parent and the contained applications.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2661714347u)]
	public partial class ApplicationGroup : ApplicationBase, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal unsafe global::ksc_settings_compatibility.Hips.ApplicationGroup* NativeApplicationBasePointer()
		{
			return (global::ksc_settings_compatibility.Hips.ApplicationGroup*)GetNativeValue();
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals([global::System.Diagnostics.CodeAnalysis.AllowNull] object obj)
		{
			if (obj == null)
			{
				return false;
			}
			ApplicationGroup applicationGroup = obj as ApplicationGroup;
			if (applicationGroup == null)
			{
				return false;
			}
			bool num = false;
			// Parent is compared with ==. The Applications lists are compared element by element
			// with Application.Equals, in order, only when the base fields and Parent both match.
			if (base.Equals((object)applicationGroup) && Parent == applicationGroup.Parent)
			{
				IList<Application> applications = applicationGroup.Applications;
				num = Enumerable.SequenceEqual(Applications, applications);
			}
			bool result = num;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
