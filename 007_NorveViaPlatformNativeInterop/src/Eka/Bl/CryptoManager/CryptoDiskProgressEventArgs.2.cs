/*
 * Wraps the native arguments of a crypto disk progress message. Equals matches two instances on
 * operation type, path and percent, checked in that order with early exit. Session id plays no
 * part in this comparison.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager
{
    /// <summary>
    /// Аргументы для обработки сообщений о прогрессе 
    /// </summary>
    [NativeStructInfo(Id = 0xA5FAB659)]
    public partial class CryptoDiskProgressEventArgs : EkaStruct, IUnknownStruct
    {
        internal CryptoDiskProgressEventArgs(IStructHolder holder) : base(holder, 0xA5FAB659)
        {
        }

		unsafe internal CryptoDiskProgressEventArgs(IStructHolder owner, void* pointer) : base(owner, pointer, 0xA5FAB659)
		{
		}

		unsafe protected CryptoDiskProgressEventArgs(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected CryptoDiskProgressEventArgs(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		unsafe internal bl.crypto_manager.CryptoDiskProgressEventArgs* ToNativePointer()
		{
			return (bl.crypto_manager.CryptoDiskProgressEventArgs*)GetNativeValue();
		}
		/// <summary>
		/// Returns false for null or a non-CryptoDiskProgressEventArgs argument. result starts
		/// false and becomes true only when every compared field matches.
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
				CryptoDiskProgressEventArgs cryptoDiskProgressEventArgs = obj as CryptoDiskProgressEventArgs;
				if (cryptoDiskProgressEventArgs == null)
				{
					result = false;
				}
				else
				{
					result = false;
					// Cheap value field first: if the operation types differ, neither Path string
					// is built.
					if (OperationType == cryptoDiskProgressEventArgs.OperationType)
					{
						string path = cryptoDiskProgressEventArgs.Path;
						if (Path == path && Percent == cryptoDiskProgressEventArgs.Percent)
						{
							result = true;
						}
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
