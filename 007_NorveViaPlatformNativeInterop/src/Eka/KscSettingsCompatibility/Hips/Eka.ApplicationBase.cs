/*
 * Managed view over a native application-base record, made of a holder plus a pointer, with Name
 * read from the record's start and value equality over Name and four rule lists. Application and
 * ApplicationGroup call this Equals before comparing their own fields, so any change here also
 * changes their equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 520673395u)]
	public partial class ApplicationBase : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Both internal constructors pass 520673395, the same id the NativeStructInfo attribute
		/// carries; the protected pair lets a derived wrapper pass its own id instead.
		/// </summary>
		internal ApplicationBase(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
			: base(holder, 520673395u)
		{
		}

		internal unsafe ApplicationBase(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 520673395u)
		{
		}

		protected unsafe ApplicationBase(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected ApplicationBase(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe global::ksc_settings_compatibility.Hips.ApplicationBase* NativeApplicationBasePointer()
		{
			return (global::ksc_settings_compatibility.Hips.ApplicationBase*)GetNativeValue();
		}

		public unsafe string Name
		{
			get
			{
				// Treats the address from GetNativeValue as a character buffer and copies its
				// characters into a new managed string.
				string result = new string(global::Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals([global::System.Diagnostics.CodeAnalysis.AllowNull] object obj)
		{
			if (obj == null)
			{
				return false;
			}
			ApplicationBase applicationBase = obj as ApplicationBase;
			if (applicationBase == null)
			{
				return false;
			}
			bool num = false;
			string name = applicationBase.Name;
			if (Name == name)
			{
				IList<ResourceRule> resources = applicationBase.Resources;
				// SequenceEqual requires equal length and pairwise equality in order through each
				// element's Equals, so the same rules in a different order make two applications
				// unequal.
				if (Enumerable.SequenceEqual(Resources, resources))
				{
					IList<PrivilegeRule> privileges = applicationBase.Privileges;
					if (Enumerable.SequenceEqual(Privileges, privileges))
					{
						IList<NetworkPacketRule> networkPacketRules = applicationBase.NetworkPacketRules;
						if (Enumerable.SequenceEqual(NetworkPacketRules, networkPacketRules))
						{
							IList<NetworkAccessRule> networkAccessRules = applicationBase.NetworkAccessRules;
							num = Enumerable.SequenceEqual(NetworkAccessRules, networkAccessRules);
						}
					}
				}
			}
			bool result = num;
			// Keeps this and obj reachable until the native reads above are done, so neither
			// wrapper can be collected while its pointer is in use.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
