/*
 * Wraps three native records as managed views whose properties read and write raw memory at fixed
 * byte offsets from m_holder.GetValue(). Scalar fields are read in place. String fields are read
 * through Module1.aavj into a new managed string, and ToastTag is written through
 * Module1.WriteNativeText. An embedded block, at offset 20 in BalloonData and at offset 0 in
 * UINotificationData, is tested with Module1.aaui and handed to Module1.rtj by TryGetDataCopy.
 * Equals compares scalars, strings and that block through Module1.rtk, stage by stage. Nothing is
 * cached, so each read reflects memory as it is at that moment.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    /// <summary>
    /// <para><b>Class</b> : BalloonData</para>
    /// </summary>
    [NativeStructInfo(Id = 0xDA889ACA)]
    public partial class BalloonData : EkaStruct, IUnknownStruct
    {
        //------------------------------------------------------------------------
        #region Methods
        //------------------------------------------------------------------------

        /// <!--internal-->
        internal BalloonData(IStructHolder holder) : base(holder, 0xDA889ACA)
        {
        }

        /// <!--internal-->
        internal unsafe BalloonData(IStructHolder owner, void* pointer) : base(owner, pointer, 0xDA889ACA)
        {
        }

        /// <!--protected internal-->
        protected unsafe BalloonData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <!--protected-->
        protected BalloonData(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        #endregion Methods

        /// <!--internal-->
        internal unsafe global::product_platform.BalloonData* v()
        {
            // Casts the holder pointer to the native BalloonData layout. Unlike the properties, it
            // does not keep this wrapper alive, so a caller using the pointer must keep the
            // wrapper reachable.
            var ret = (global::product_platform.BalloonData*)m_holder.GetValue();
            return ret;
        }

        //------------------------------------------------------------------------
        #region Properties
        //------------------------------------------------------------------------

        /// <summary>
        /// <para><b>Property</b> : Sound</para>
        /// </summary>
        public unsafe bool Sound
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The three flags take one byte each at offsets 0, 1 and 2. Each reads as true for
                // any nonzero byte, and the setters write 1 or 0.
                var value = *(byte*)((byte*)m_holder.GetValue() + 0) != 0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((byte*)m_holder.GetValue() + 0) = value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para><b>Property</b> : ShowToast</para>
        /// </summary>
        public unsafe bool ShowToast
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // ShowToast is the byte right after Sound, so writing one flag never disturbs the
                // other.
                var value = *(byte*)((byte*)m_holder.GetValue() + 1) != 0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((byte*)m_holder.GetValue() + 1) = value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para><b>Property</b> : SendStatistics</para>
        /// </summary>
        public unsafe bool SendStatistics
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // SendStatistics is the third flag byte, offset 2. The next field the accessors
                // use starts at offset 8.
                var value = *(byte*)((byte*)m_holder.GetValue() + 2) != 0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((byte*)m_holder.GetValue() + 2) = value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para><b>Property</b> : GuiId</para>
        /// </summary>
        public unsafe ulong GuiId
        {
            get
            {
                // GuiId is a 64-bit value at offset 8, read as long and reinterpreted as ulong, so
                // a stored -1 reads as 18446744073709551615.
                var value = *(long*)((byte*)m_holder.GetValue() + 8);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (ulong)value;
            }
            // Casting the ulong to long keeps all 64 bits in the default unchecked context, so any
            // ulong round-trips unchanged.
            set
            {
                *(long*)((byte*)m_holder.GetValue() + 8) = (long)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para><b>Property</b> : NotificationId</para>
        /// </summary>
        public unsafe uint NotificationId
        {
            get
            {
                // NotificationId sits at offset 16, directly after the 8-byte GuiId, and is
                // reinterpreted from int to uint like the other 32-bit fields.
                var value = *(int*)((byte*)m_holder.GetValue() + 16);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (uint)value;
            }
            set
            {
                *(int*)((byte*)m_holder.GetValue() + 16) = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }
        #endregion Properties

        //------------------------------------------------------------------------
        #region Methods
        //------------------------------------------------------------------------

        /// <summary>
        /// <para><b>Method</b> : TryGetDataCopy</para>
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TryGetDataCopy(out EkaStruct value)
        {
            // TryGetDataCopy works on the embedded block that starts at offset 20. When
            // Module1.aaui returns false for that address, the out value is null and the method
            // returns false without calling Module1.rtj.
            if (!Module1.aaui((global::eka.ck*)((byte*)m_holder.GetValue() + 20)))
            {
                System.GC.KeepAlive(this);
                value = null;
                return false;
            }
            // Otherwise the pointer is fetched again, and Module1.rtj receives the same offset-20
            // address. Its result becomes the out value, and the method returns true.
            var _data_pointer = (global::product_platform.BalloonData*)m_holder.GetValue();
            value = Module1.rtj((eka.ck*)((byte*)_data_pointer + 20));
            // Keeps the wrapper alive until Module1.rtj has finished with the address inside this
            // record's memory.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(this);
            return true;
        }
        #endregion Methods

        //------------------------------------------------------------------------
        #region Properties
        //------------------------------------------------------------------------

        /// <summary>
        /// <para><b>Property</b> : ComponentId</para>
        /// </summary>
        public unsafe uint ComponentId
        {
            get
            {
                // ComponentId is read at offset 36 as a signed 32-bit value and returned as uint,
                // so a stored -1 reads as 4294967295.
                var value = *(int*)((byte*)m_holder.GetValue() + 36);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (uint)value;
            }
            set
            {
                *(int*)((byte*)m_holder.GetValue() + 36) = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para><b>Property</b> : ToastTag</para>
        /// </summary>
        public unsafe string ToastTag
        {
            get
            {
                // Each read builds a new managed string from what Module1.aavj returns for offset
                // 40, so repeated reads allocate.
                var value = new string(Module1.aavj((eka.types.fb*)((byte*)m_holder.GetValue() + 40)));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
            // The setter passes the managed string and the offset-40 address to
            // Module1.WriteNativeText, the same address the getter passes to Module1.aavj. Any
            // handling of null or of over-long values is left to WriteNativeText.
            set
            {
                // The balloon dispatcher sets the tag of a new record (the native text at offset 40).
                Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)m_holder.GetValue() + 40), value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para><b>Property</b> : ToastTimeToLive</para>
        /// </summary>
        public unsafe uint ToastTimeToLive
        {
            get
            {
                // ToastTimeToLive is a 32-bit value at offset 72, returned as uint with no unit
                // conversion or range check.
                var value = *(int*)((byte*)m_holder.GetValue() + 72);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (uint)value;
            }
            set
            {
                *(int*)((byte*)m_holder.GetValue() + 72) = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para><b>Property</b> : BalloonId</para>
        /// </summary>
        public unsafe uint BalloonId
        {
            get
            {
                // BalloonId is read at offset 84 and reinterpreted from int to uint.
                var value = *(int*)((byte*)m_holder.GetValue() + 84);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (uint)value;
            }
            set
            {
                *(int*)((byte*)m_holder.GetValue() + 84) = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para><b>Property</b> : IsCritical</para>
        /// </summary>
        public unsafe bool IsCritical
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // IsCritical and Priority share adjacent bytes 88 and 89. IsCritical reads true
                // for any nonzero byte.
                var value = *(byte*)((byte*)m_holder.GetValue() + 88) != 0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((byte*)m_holder.GetValue() + 88) = value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para><b>Property</b> : Priority</para>
        /// </summary>
        public unsafe byte Priority
        {
            get
            {
                // Priority is returned as the raw byte, so it covers the full 0 to 255 range with
                // no mapping.
                var value = *(byte*)((byte*)m_holder.GetValue() + 89);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
            // The value is already a byte, so the cast changes nothing, and any byte value is
            // accepted.
            set
            {
                *(byte*)((byte*)m_holder.GetValue() + 89) = (byte)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }
        #endregion Properties

        //------------------------------------------------------------------------
        #region Methods
        //------------------------------------------------------------------------

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BalloonData;
            if (other == null)
            {
                return false;
            }
            // value starts as false, so a mismatch at any stage below leaves the result false.
            bool value = false;
            // The five scalar fields are compared first. If any differs, && stops early, and
            // Module1.rtk and the string reads never run.
            if (this.Sound == other.Sound && this.ShowToast == other.ShowToast && this.SendStatistics == other.SendStatistics && this.GuiId == other.GuiId && this.NotificationId == other.NotificationId)
            {
                // Takes the address of the other record's embedded block at offset 20, the same
                // offset this record passes alongside it.
                var value2 = (void*)((byte*)other.m_holder.GetValue() + 20);
                // Module1.rtk compares the two embedded blocks, and only a true result lets
                // Severity and ComponentId be compared.
                if (Module1.rtk((eka.ck*)((byte*)m_holder.GetValue() + 20), (eka.ck*)value2) && this.Severity == other.Severity && this.ComponentId == other.ComponentId)
                {
                    // ToastTag builds a new string on every read, so the other side is read once
                    // here. The == below compares string contents, not references.
                    var toastTag = other.ToastTag;
                    // The remaining fields are compared last. Every check in all three stages must
                    // pass for value to become true.
                    if (this.ToastTag == toastTag && this.ToastTimeToLive == other.ToastTimeToLive && this.ToastDisplayMode == other.ToastDisplayMode && this.BalloonDisplayType == other.BalloonDisplayType && this.BalloonId == other.BalloonId && this.IsCritical == other.IsCritical && this.Priority == other.Priority)
                    {
                        value = true;
                    }
                }
            }
            // Keeps both wrappers reachable until every native read in the comparison, including
            // other's block address, has finished.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return value;
        }
        #endregion Methods
    }

    /// <summary>
    /// <para><b>Class</b> : NotificationUIState</para>
    /// </summary>
    [NativeStructInfo(Id = 0x32305961)]
    public partial class NotificationUIState : EkaStruct, IUnknownStruct
    {
        //------------------------------------------------------------------------
        #region Methods
        //------------------------------------------------------------------------

        /// <!--internal-->
        internal NotificationUIState(IStructHolder holder) : base(holder, 0x32305961)
        {
        }

        /// <!--internal-->
        internal unsafe NotificationUIState(IStructHolder owner, void* pointer) : base(owner, pointer, 0x32305961)
        {
        }

        /// <!--protected internal-->
        protected unsafe NotificationUIState(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <!--protected-->
        protected NotificationUIState(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        #endregion Methods

        /// <!--internal-->
        internal unsafe global::product_platform.NotificationUIState* v()
        {
            // Casts the holder pointer to the native NotificationUIState layout. The caller must
            // keep this wrapper alive while using the result.
            var ret = (global::product_platform.NotificationUIState*)m_holder.GetValue();
            return ret;
        }

        //------------------------------------------------------------------------
        #region Properties
        //------------------------------------------------------------------------

        /// <summary>
        /// <para><b>Property</b> : GuiId</para>
        /// </summary>
        public unsafe ulong GuiId
        {
            get
            {
                // GuiId is the 64-bit value at offset 0, reinterpreted from long to ulong with all
                // bits kept.
                var value = *(long*)((byte*)m_holder.GetValue() + 0);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (ulong)value;
            }
            set
            {
                *(long*)((byte*)m_holder.GetValue() + 0) = (long)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para><b>Property</b> : ActiveWindows</para>
        /// </summary>
        public unsafe uint ActiveWindows
        {
            get
            {
                // ActiveWindows is a 32-bit value at offset 8, read as int and exposed as uint by
                // reinterpreting its bits.
                var value = *(int*)((byte*)m_holder.GetValue() + 8);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (uint)value;
            }
            set
            {
                *(int*)((byte*)m_holder.GetValue() + 8) = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }
        #endregion Properties

        //------------------------------------------------------------------------
        #region Methods
        //------------------------------------------------------------------------

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationUIState;
            if (other == null)
            {
                return false;
            }
            bool value;
            // Equality needs both GuiId and ActiveWindows to match. If GuiId differs,
            // ActiveWindows is not read.
            if (this.GuiId == other.GuiId && this.ActiveWindows == other.ActiveWindows)
            {
                value = true;
            }
            else
            {
                value = false;
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return value;
        }
        #endregion Methods
    }

    /// <summary>
    /// <para><b>Class</b> : UINotificationData</para>
    /// </summary>
    [NativeStructInfo(Id = 0xFEC6EDA5)]
    public class UINotificationData : EkaStruct, IUnknownStruct
    {
        //------------------------------------------------------------------------
        #region Methods
        //------------------------------------------------------------------------

        /// <!--internal-->
        internal UINotificationData(IStructHolder holder) : base(holder, 0xFEC6EDA5)
        {
        }

        /// <!--internal-->
        internal unsafe UINotificationData(IStructHolder owner, void* pointer) : base(owner, pointer, 0xFEC6EDA5)
        {
        }

        /// <!--protected internal-->
        protected unsafe UINotificationData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <!--protected-->
        protected UINotificationData(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        #endregion Methods

        /// <!--internal-->
        internal unsafe global::product_platform.UINotificationData* v()
        {
            // Casts the holder pointer to the native UINotificationData layout, with the same
            // lifetime rule as the other v methods.
            var ret = (global::product_platform.UINotificationData*)m_holder.GetValue();
            return ret;
        }

        //------------------------------------------------------------------------
        #region Methods
        //------------------------------------------------------------------------

        /// <summary>
        /// <para><b>Method</b> : TryGetDataCopy</para>
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TryGetDataCopy(out EkaStruct value)
        {
            // Here the embedded block starts at offset 0, so Module1.aaui gets the record's own
            // start address. A false result gives a null out value and a false return.
            if (!Module1.aaui((global::eka.ck*)m_holder.GetValue()))
            {
                System.GC.KeepAlive(this);
                value = null;
                return false;
            }
            var _data_pointer = (global::product_platform.UINotificationData*)m_holder.GetValue();
            // Module1.rtj receives the record's start address, and its result becomes the out
            // value.
            value = Module1.rtj((eka.ck*)_data_pointer);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(this);
            return true;
        }
        #endregion Methods

        //------------------------------------------------------------------------
        #region Properties
        //------------------------------------------------------------------------

        /// <summary>
        /// <para><b>Property</b> : NotificationId</para>
        /// </summary>
        public unsafe uint NotificationId
        {
            get
            {
                // NotificationId is read at offset 12 and reinterpreted from int to uint.
                var value = *(int*)((byte*)m_holder.GetValue() + 12);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (uint)value;
            }
            set
            {
                *(int*)((byte*)m_holder.GetValue() + 12) = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para><b>Property</b> : Tag</para>
        /// </summary>
        public unsafe string Tag
        {
            // Tag has only a getter, so the text at offset 16 cannot be changed through this
            // wrapper.
            get
            {
                // Each read builds a new managed string from what Module1.aavj returns for offset
                // 16, so two reads give equal but separate strings.
                var value = new string(Module1.aavj((eka.types.fb*)((byte*)m_holder.GetValue() + 16)));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
        }
        #endregion Properties

        //------------------------------------------------------------------------
        #region Methods
        //------------------------------------------------------------------------

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.UINotificationData;
            if (other == null)
            {
                return false;
            }
            bool value = false;
            // Module1.rtk compares the blocks at the start of both records before NotificationId
            // is checked. If it returns false, neither Tag is read.
            if (Module1.rtk((eka.ck*)m_holder.GetValue(), (eka.ck*)other.m_holder.GetValue()) && this.NotificationId == other.NotificationId)
            {
                // The other side's Tag is read once and compared with == by content, so tags that
                // are equal in text match even though they are separate string objects.
                var tag = other.Tag;
                if (this.Tag == tag)
                {
                    value = true;
                }
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return value;
        }
        #endregion Methods
    }
}
