/*
 * Wraps the native arguments of a crypto disk long-operation failure. Equals matches two instances
 * on operation type, path, error and session id, checked in that order. It stops at the first
 * field that differs.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager
{
    /// <summary>
    /// Аргументы для сообщения об ошибке во время выполнении долгой операции
    /// </summary>
    [NativeStructInfo(Id = 0x8C07213B)]
    public partial class CryptoDiskFailedEventArgs : EkaStruct, IUnknownStruct
    {
        internal CryptoDiskFailedEventArgs(IStructHolder holder) : base(holder, 0x8C07213B)
        {
        }

		unsafe internal CryptoDiskFailedEventArgs(IStructHolder owner, void* pointer) : base(owner, pointer, 0x8C07213B)
		{
		}

		unsafe protected CryptoDiskFailedEventArgs(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected CryptoDiskFailedEventArgs(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		unsafe internal bl.crypto_manager.CryptoDiskFailedEventArgs* ToNativePointer()
		{
			return (bl.crypto_manager.CryptoDiskFailedEventArgs*)GetNativeValue();
		}
		/// <summary>
		/// Returns false for null or a foreign type. Only a full match of the four fields gives
		/// true.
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
				CryptoDiskFailedEventArgs cryptoDiskFailedEventArgs = obj as CryptoDiskFailedEventArgs;
				if (cryptoDiskFailedEventArgs == null)
				{
					result = false;
				}
				else
				{
					result = false;
					// OperationType is compared first, so events for different operations are
					// rejected before any string is read from native memory.
					bool flag = OperationType == cryptoDiskFailedEventArgs.OperationType;
					if (flag)
					{
						string path = cryptoDiskFailedEventArgs.Path;
						bool flag2 = Path == path && Error == cryptoDiskFailedEventArgs.Error && SessionId == cryptoDiskFailedEventArgs.SessionId;
						if (flag2)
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
