/*
 * Wraps a native license-activation notification record that has no comparable fields. Equals
 * therefore treats any two instances of this type as equal. The constructors bind a holder and
 * optionally a native pointer to the fixed struct id, and ToNativePointer returns the typed native
 * pointer.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    /// <summary>
    /// Параметры нотификации об активации лицензии из инфраструктуры
    /// </summary>
    [NativeStructInfo(Id = 0xDB3398A4)]
    public partial class LicenseActivatedFromInfraNotification : EkaStruct, IUnknownStruct
    {
        internal LicenseActivatedFromInfraNotification(IStructHolder holder) : base(holder, 0xDB3398A4)
        {
        }

        unsafe internal LicenseActivatedFromInfraNotification(IStructHolder owner, void* pointer) : base(owner, pointer, 0xDB3398A4)
        {
        }

        unsafe protected LicenseActivatedFromInfraNotification(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected LicenseActivatedFromInfraNotification(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        unsafe internal bl.activation.LicenseActivatedFromInfraNotification* ToNativePointer()
        {
            return (bl.activation.LicenseActivatedFromInfraNotification*)GetNativeValue();
        }
		/// <summary>
		/// Returns false for null or for any object that is not a
		/// LicenseActivatedFromInfraNotification. Every other argument gives true, because no field
		/// is read.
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
				LicenseActivatedFromInfraNotification licenseActivatedFromInfraNotification = obj as LicenseActivatedFromInfraNotification;
				if (licenseActivatedFromInfraNotification == null)
				{
					result = false;
				}
				else
				{
					// No native memory is touched here; the calls only hold both objects reachable
					// up to this point.
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					result = true;
				}
			}
			return result;
		}
	}
}
