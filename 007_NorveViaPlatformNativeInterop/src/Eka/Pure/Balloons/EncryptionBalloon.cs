/*
 * Wraps a native encryption balloon record that carries a vault name and a message. VaultName
 * reads and writes a character buffer at the record's base address. Equals matches on both fields.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Pure.Balloons
{
	[NativeStructInfo(Id = 0xDB9777DA)]
	public partial class EncryptionBalloon : EkaStruct, IUnknownStruct
	{
		internal EncryptionBalloon(IStructHolder holder) : base(holder, 0xDB9777DA)
		{
		}

		/// <summary>
		/// A new native record (the vault list builds the shortcut-created balloon so).
		/// </summary>
		public EncryptionBalloon()
		{
		}

		unsafe internal EncryptionBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 0xDB9777DA)
		{
		}

		unsafe protected EncryptionBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected EncryptionBalloon(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		unsafe internal pure.balloons.EncryptionBalloon* ToNativePointer()
		{
			return (pure.balloons.EncryptionBalloon*)GetNativeValue();
		}

		public unsafe string VaultName
		{
			get
			{
				// Each get copies the native characters into a new managed string.
				string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Writes the managed string into the native buffer in place. A value set here is
				// what the getter and Equals read afterwards.
				Module1.WriteNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue(), value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Returns false for null or a non-EncryptionBalloon argument. Otherwise both VaultName and
		/// Message must match for true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				EncryptionBalloon encryptionBalloon = obj as EncryptionBalloon;
				if (encryptionBalloon == null)
				{
					result = false;
				}
				else
				{
					string vaultName = encryptionBalloon.VaultName;
					// String comparison is ordinal by value, so vault names that differ only in
					// letter case are not equal.
					bool flag = VaultName == vaultName && Message == encryptionBalloon.Message;
					if (flag)
					{
						result = true;
					}
					else
					{
						result = false;
					}
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
				}
			}
			return result;
		}
	}
}
