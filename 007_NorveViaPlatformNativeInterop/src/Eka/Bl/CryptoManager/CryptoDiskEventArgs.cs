/*
 * Wraps the native arguments of a mounted crypto disk event. Path decodes a character buffer
 * stored at the start of the record into a managed string. Equals matches two instances on Path
 * and SessionId.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager
{
	/// <summary>
	/// Аргументы для обработки сообщения о смонтированном диске
	/// </summary>
	[NativeStructInfo(Id = 0xCBF43926)]
	public partial class CryptoDiskEventArgs : EkaStruct, IUnknownStruct
	{
		internal CryptoDiskEventArgs(IStructHolder holder) : base(holder, 0xCBF43926)
		{
		}

		unsafe internal CryptoDiskEventArgs(IStructHolder owner, void* pointer) : base(owner, pointer, 0xCBF43926)
		{
		}

		unsafe protected CryptoDiskEventArgs(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected CryptoDiskEventArgs(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		unsafe internal bl.crypto_manager.CryptoDiskEventArgs* ToNativePointer()
		{
			return (bl.crypto_manager.CryptoDiskEventArgs*)GetNativeValue();
		}

		/// <summary>
		/// Read-only from managed code, and rebuilt as a new string on every get. Because it reads
		/// at the record's base address, Path is the first native field.
		/// </summary>
		public unsafe string Path
		{
			get
			{
				// GC.KeepAlive after the read keeps the wrapper alive while the native buffer is
				// being copied out.
				string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return result;
			}
		}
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
				CryptoDiskEventArgs cryptoDiskEventArgs = obj as CryptoDiskEventArgs;
				if (cryptoDiskEventArgs == null)
				{
					result = false;
				}
				else
				{
					string path = cryptoDiskEventArgs.Path;
					// String == compares ordinally by value, so paths that differ only in letter
					// case are not equal. Both values must match for true.
					result = (Path == path && SessionId == cryptoDiskEventArgs.SessionId);
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
				}
			}
			return result;
		}
	}
}
