/*
 * Wraps one native SMART attribute record. Id is a single byte at the record's base address.
 * Equals compares Id and Threshold, then the raw value bytes, then type, extension, read mode and
 * calculated value, and stops at the first mismatch. DriveData relies on this when it compares
 * attribute lists.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.DriveHealth
{
    /// <summary>
    /// Значение параметра SMART
    /// </summary>
    [NativeStructInfo(Id = 0xD745E862)]
    public partial class SmartAttribute : EkaStruct, IUnknownStruct
    {
        internal SmartAttribute(IStructHolder holder) : base(holder, 0xD745E862)
        {
        }

        unsafe internal SmartAttribute(IStructHolder owner, void* pointer) : base(owner, pointer, 0xD745E862)
        {
        }

        unsafe protected SmartAttribute(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected SmartAttribute(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        unsafe internal ksn.drive_health.SmartAttribute* ToNativePointer()
        {
            return (ksn.drive_health.SmartAttribute*)GetNativeValue();
        }

        /// <summary>
        /// Идентификатор
        /// </summary>
        public unsafe byte Id
        {
            get
            {
                // Reads and writes exactly one byte at offset zero, so any value from 0 to 255
                // round-trips unchanged.
                byte result = *(byte*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(byte*)GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }
		/// <summary>
		/// Returns false for null or a non-SmartAttribute argument. Otherwise it returns true only
		/// when every compared field matches.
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
				SmartAttribute smartAttribute = obj as SmartAttribute;
				if (smartAttribute == null)
				{
					result = false;
				}
				else
				{
					result = false;
					// Id and Threshold are checked before RawValues, so the byte buffer is only
					// compared for attributes that already share both.
					bool flag = Id == smartAttribute.Id && Threshold == smartAttribute.Threshold;
					if (flag)
					{
						FieldByteBuffer rawValues = smartAttribute.RawValues;
						// RawValues is compared byte by byte, so the buffers must have the same
						// length and the same bytes in the same positions.
						bool flag2 = RawValues.SequenceEqual(rawValues) && Type == smartAttribute.Type && Extension == smartAttribute.Extension && ReadMode == smartAttribute.ReadMode && CalculatedValue == smartAttribute.CalculatedValue;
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
