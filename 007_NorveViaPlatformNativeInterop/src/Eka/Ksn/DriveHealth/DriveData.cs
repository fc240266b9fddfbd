/*
 * Wraps a native drive health record. Model is read from a text buffer at the record's base
 * address. Equals walks the identity strings, then the numeric and enum fields, then the SMART
 * attribute list, and finally the interface chain. It stops at the first difference.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.DriveHealth
{
	/// <summary>
	/// Drive data
	/// </summary>
	[NativeStructInfo(Id = 0x6F02D69)]
	public partial class DriveData : EkaStruct, IUnknownStruct
	{
		internal DriveData(IStructHolder holder) : base(holder, 0x6F02D69)
		{
		}

		unsafe internal DriveData(IStructHolder owner, void* pointer) : base(owner, pointer, 0x6F02D69)
		{
		}

		unsafe protected DriveData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected DriveData(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		unsafe internal ksn.drive_health.DriveData* ToNativePointer()
		{
			return (ksn.drive_health.DriveData*)GetNativeValue();
		}

		/// <summary>
		/// Drive model
		/// </summary>
		public unsafe string Model
		{
			get
			{
				// Model uses the NativeTextBuffer reader, not the NativeCharBuffer one that the
				// other wrappers here use, so the field's native type differs.
				string result = new string(Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return result;
			}
		}
		/// <summary>
		/// Returns false for null or a non-DriveData argument. Any single differing field makes the
		/// result false.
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
				DriveData driveData = obj as DriveData;
				if (driveData == null)
				{
					result = false;
				}
				else
				{
					result = false;
					string model = driveData.Model;
					bool flag = Model == model;
					if (flag)
					{
						string serial = driveData.Serial;
						bool flag2 = Serial == serial;
						if (flag2)
						{
							string firmware = driveData.Firmware;
							// Includes volatile readings such as PowerOnHours, Temperature and
							// TotalWritten. Two snapshots of one drive taken at different times
							// therefore usually compare unequal.
							bool flag3 = Firmware == firmware && Size == driveData.Size && DriveType == driveData.DriveType && Health == driveData.Health && PowerOnHours == driveData.PowerOnHours && Temperature == driveData.Temperature && TotalWritten == driveData.TotalWritten && DriveInterface == driveData.DriveInterface && MajorVersionDb == driveData.MajorVersionDb && MinorVersionDb == driveData.MinorVersionDb && Flags == driveData.Flags && Vid == driveData.Vid && Pid == driveData.Pid && UsbControllerType == driveData.UsbControllerType;
							if (flag3)
							{
								IList<SmartAttribute> attributes = driveData.Attributes;
								// Compares attributes pairwise in order through
								// SmartAttribute.Equals. Lists of different length, or the same
								// attributes in a different order, give false.
								bool flag4 = Attributes.SequenceEqual(attributes);
								if (flag4)
								{
									string interfaceChain = driveData.InterfaceChain;
									bool flag5 = InterfaceChain == interfaceChain;
									if (flag5)
									{
										result = true;
									}
								}
							}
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
