/*
 * Wraps seven native licensing structs from the product facade as managed EkaStruct classes, each
 * keyed by a fixed type id. Scalar properties read or write a 32-bit value through the pointer
 * from GetNativeValue. Date properties convert a native datetime_t with Module1.FromUnixSeconds,
 * and TicketId.Id converts a native guid with Module1.ToManagedGuid. Each access ends with
 * GC.KeepAlive(this) so that the wrapper outlives its use of the raw pointer. Equals compares
 * field by field, and LicenseId calls Equals on its nested KeyId and TicketId values.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
	[Details.NativeStructInfo(Id = 0x0e8a6d18)]
	public partial class LicensedObject : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// As in the other wrappers, the internal constructors pin the id from the attribute, and
		/// the protected ones let a subclass pass a different id.
		/// </summary>
		internal LicensedObject(Details.IStructHolder holder)
			: base(holder, 0x0e8a6d18)
		{
		}

		internal unsafe LicensedObject(Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 0x0e8a6d18)
		{
		}

		protected unsafe LicensedObject(Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected LicensedObject(Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		/// <summary>
		/// The cast gives callers inside this assembly the typed facade layout behind the untyped
		/// address.
		/// </summary>
		internal unsafe licensing.facade.product.LicensedObject* ToNativeLicensedObject()
		{
			return (licensing.facade.product.LicensedObject*)GetNativeValue();
		}

		public unsafe uint LicensedObjectId
		{
			get
			{
				// The native field is read as a signed int and cast to uint. In the default
				// unchecked context the bits are kept, so a stored -1 reads back as 4294967295.
				int num = *(int*)GetNativeValue();
				GC.KeepAlive(this);
				return (uint)num;
			}
			// The setter applies the reverse cast, so 4294967295 is stored as the int bit pattern
			// of -1. Every uint fits in those 32 bits, so no value is rejected.
			set
			{
				*(int*)GetNativeValue() = (int)value;
				// Keeps the wrapper alive until the write through its raw pointer has finished.
				GC.KeepAlive(this);
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			LicensedObject licensedObject = obj as LicensedObject;
			if ((object)licensedObject == null)
			{
				return false;
			}
			// Both ids must be equal. Because && short-circuits, ObjectsCount is read only when
			// LicensedObjectId already matches.
			bool result = ((LicensedObjectId == licensedObject.LicensedObjectId && ObjectsCount == licensedObject.ObjectsCount) ? true : false);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}

	}
	[Details.NativeStructInfo(Id = 0x613c93e5)]
	public partial class SubscriptionCheckInfo : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal SubscriptionCheckInfo(Details.IStructHolder holder)
			: base(holder, 0x613c93e5)
		{
		}

		internal unsafe SubscriptionCheckInfo(Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 0x613c93e5)
		{
		}

		protected unsafe SubscriptionCheckInfo(Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected SubscriptionCheckInfo(Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe licensing.facade.product.SubscriptionCheckInfo* ToNativeSubscriptionCheckInfo()
		{
			return (licensing.facade.product.SubscriptionCheckInfo*)GetNativeValue();
		}

		public unsafe DateTime /* datetime_t */ SubscriptionExpirationDate
		{
			get
			{
				// The getter reads a datetime_t at the struct's address and lets
				// Module1.FromUnixSeconds produce the managed DateTime.
				licensing.facade.product.SubscriptionCheckInfo* value = (licensing.facade.product.SubscriptionCheckInfo*)GetNativeValue();
				datetime_t value2 = *(datetime_t*)value;
				DateTime result = Module1.FromUnixSeconds(value2);
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SubscriptionCheckInfo subscriptionCheckInfo = obj as SubscriptionCheckInfo;
			if ((object)subscriptionCheckInfo == null)
			{
				return false;
			}
			// DateTime == compares only tick counts and ignores Kind, so two dates with equal
			// ticks match even if their Kind differs.
			bool result = ((SubscriptionExpirationDate == subscriptionCheckInfo.SubscriptionExpirationDate && DaysTillExpiration == subscriptionCheckInfo.DaysTillExpiration && DaysTillGraceExpiration == subscriptionCheckInfo.DaysTillGraceExpiration) ? true : false);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}

	}
	[Details.NativeStructInfo(Id = 0x22c0b654)]
	public partial class KeySerialNumber : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal KeySerialNumber(Details.IStructHolder holder)
			: base(holder, 0x22c0b654)
		{
		}

		internal unsafe KeySerialNumber(Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 0x22c0b654)
		{
		}

		protected unsafe KeySerialNumber(Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected KeySerialNumber(Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe licensing.facade.product.KeySerialNumber* ToNativeKeySerialNumber()
		{
			return (licensing.facade.product.KeySerialNumber*)GetNativeValue();
		}

		public unsafe uint CustomerId
		{
			get
			{
				// This works the same way as LicensedObjectId: the signed native value is
				// reinterpreted as uint without a range check.
				int num = *(int*)GetNativeValue();
				GC.KeepAlive(this);
				return (uint)num;
			}
			set
			{
				*(int*)GetNativeValue() = (int)value;
				GC.KeepAlive(this);
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			KeySerialNumber keySerialNumber = obj as KeySerialNumber;
			if ((object)keySerialNumber == null)
			{
				return false;
			}
			// A serial number equals another only when all three parts match. A null argument or a
			// different type gives false without reading any field.
			bool result = ((CustomerId == keySerialNumber.CustomerId && ApplicationId == keySerialNumber.ApplicationId && SerialNumber == keySerialNumber.SerialNumber) ? true : false);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}

	}
	[Details.NativeStructInfo(Id = 0x305bc062)]
	public partial class TicketId : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal TicketId(Details.IStructHolder holder)
			: base(holder, 0x305bc062)
		{
		}

		internal unsafe TicketId(Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 0x305bc062)
		{
		}

		protected unsafe TicketId(Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected TicketId(Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe licensing.facade.product.TicketId* ToNativeTicketId()
		{
			return (licensing.facade.product.TicketId*)GetNativeValue();
		}

		public unsafe Guid /* eka::guid_t */ Id
		{
			get
			{
				// Module1.ToManagedGuid converts the native guid layout at this address into a
				// System.Guid.
				Guid result = Module1.ToManagedGuid((NativeLayouts.guid_t*)GetNativeValue());
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			TicketId ticketId = obj as TicketId;
			if ((object)ticketId == null)
			{
				return false;
			}
			// Guid == compares all 16 bytes. LicenseId and SequenceId are read only if the ids
			// already match.
			bool result = ((Id == ticketId.Id && LicenseId == ticketId.LicenseId && SequenceId == ticketId.SequenceId) ? true : false);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}

	}
	[Details.NativeStructInfo(Id = 0xed397ca2)]
	public partial class LicenseId : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal LicenseId(Details.IStructHolder holder)
			: base(holder, 0xed397ca2)
		{
		}

		internal unsafe LicenseId(Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 0xed397ca2)
		{
		}

		protected unsafe LicenseId(Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected LicenseId(Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe licensing.facade.product.LicenseId* ToNativeLicenseId()
		{
			return (licensing.facade.product.LicenseId*)GetNativeValue();
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			LicenseId licenseId = obj as LicenseId;
			if ((object)licenseId == null)
			{
				return false;
			}
			// Here "this." makes TicketId refer to the property rather than the TicketId class
			// declared in this namespace. KeyId and TicketId are compared by calling Equals on
			// this object's values.
			bool result = ((Format == licenseId.Format && KeyId.Equals(licenseId.KeyId) && this.TicketId.Equals(licenseId.TicketId)) ? true : false);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}

	}
	[Details.NativeStructInfo(Id = 0x092d9102)]
	public partial class ComponentFunctionality : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal ComponentFunctionality(Details.IStructHolder holder)
			: base(holder, 0x092d9102)
		{
		}

		internal unsafe ComponentFunctionality(Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 0x092d9102)
		{
		}

		protected unsafe ComponentFunctionality(Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected ComponentFunctionality(Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe licensing.facade.product.ComponentFunctionality* ToNativeComponentFunctionality()
		{
			return (licensing.facade.product.ComponentFunctionality*)GetNativeValue();
		}

		public unsafe uint ComponentId
		{
			get
			{
				// As with the other uint fields, the native int is returned with its bits kept, so
				// a negative native value becomes a large uint.
				int num = *(int*)GetNativeValue();
				GC.KeepAlive(this);
				return (uint)num;
			}
			set
			{
				*(int*)GetNativeValue() = (int)value;
				GC.KeepAlive(this);
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			ComponentFunctionality componentFunctionality = obj as ComponentFunctionality;
			if ((object)componentFunctionality == null)
			{
				return false;
			}
			// Two functionalities are equal only when both ComponentId and Level match.
			bool result = ((ComponentId == componentFunctionality.ComponentId && Level == componentFunctionality.Level) ? true : false);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}

	}
	[Details.NativeStructInfo(Id = 0x696e210d)]
	public partial class SubscriptionInfo : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal SubscriptionInfo(Details.IStructHolder holder)
			: base(holder, 0x696e210d)
		{
		}

		internal unsafe SubscriptionInfo(Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 0x696e210d)
		{
		}

		protected unsafe SubscriptionInfo(Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected SubscriptionInfo(Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe licensing.facade.product.SubscriptionInfo* ToNativeSubscriptionInfo()
		{
			return (licensing.facade.product.SubscriptionInfo*)GetNativeValue();
		}

		public unsafe DateTime /* datetime_t */ EndDate
		{
			get
			{
				// The getter reads a datetime_t at the struct's address and converts it with
				// Module1.FromUnixSeconds, as in SubscriptionCheckInfo.
				licensing.facade.product.SubscriptionInfo* value = (licensing.facade.product.SubscriptionInfo*)GetNativeValue();
				datetime_t value2 = *(datetime_t*)value;
				DateTime result = Module1.FromUnixSeconds(value2);
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SubscriptionInfo subscriptionInfo = obj as SubscriptionInfo;
			if ((object)subscriptionInfo == null)
			{
				return false;
			}
			// All six fields must match, and the chain stops at the first one that differs.
			// EndDate is compared by ticks alone, whatever its Kind.
			bool result = ((EndDate == subscriptionInfo.EndDate && EndDateType == subscriptionInfo.EndDateType && GraceTerm == subscriptionInfo.GraceTerm && ProviderUrl == subscriptionInfo.ProviderUrl && State == subscriptionInfo.State && StateReason == subscriptionInfo.StateReason) ? true : false);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}

	}
}
