/*
 * Maps a native struct onto .NET properties by reading fixed byte offsets from the memory behind
 * m_holder. The 32-bit counters at the front can be read and written. The optional numbers and
 * strings that follow are read-only and are decoded through Module1 helpers. Equals compares every
 * property in declaration order, reading each one from native memory on both sides, so the result
 * reflects the current contents of both structs.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade
{
    using System;
    using System.Runtime.InteropServices;

    using NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo (Id = 0x8BBA8EF3u)]
    public class KisLicenseInfo : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Both internal constructors fix the struct id to the value in the attribute. The
        /// protected pair take the id as a parameter, so a subclass can pass its own.
        /// </summary>
        internal KisLicenseInfo (IStructHolder holder) : base (holder, 0x8BBA8EF3u)
        {
        }

        internal unsafe KisLicenseInfo (IStructHolder owner, void* pointer) : base (owner, pointer, 0x8BBA8EF3u)
        {
        }

        protected unsafe KisLicenseInfo (IStructHolder owner, void* pointer, uint id) : base (owner, pointer, id)
        {
        }

        protected KisLicenseInfo (IStructHolder holder, uint id) : base (holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's current address typed as the native struct, for interop code inside
        /// the same assembly.
        /// </summary>
        internal unsafe global::ksde.interproduct_facade.KisLicenseInfo* v ()
        {
            return (global::ksde.interproduct_facade.KisLicenseInfo*)m_holder.GetValue ();
        }

        public unsafe uint AppId {
            get {
                // The int bits are reinterpreted as uint, so in an unchecked context a stored -1
                // reads back as 4294967295.
                int num = *(int*)m_holder.GetValue ();
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (uint)(num);
            }
            // The uint is stored as the same 32 bits, so 4294967295 is written as -1 and reads
            // back unchanged through the getter.
            set {
                *(int*)m_holder.GetValue () = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe uint PpcsId {
            get {
                int num = *(int*)((byte*)m_holder.GetValue () + 4L);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (uint)(num);
            }
            set {
                *(int*)((byte*)m_holder.GetValue () + 4L) = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe uint LicenseUsageDays {
            get {
                int num = *(int*)((byte*)m_holder.GetValue () + 8L);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (uint)(num);
            }
            set {
                *(int*)((byte*)m_holder.GetValue () + 8L) = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe uint? LicenseDaysLeft {
            get {
                // The optional values sit 8 bytes apart, at offsets 12, 20, 28 and 36. The
                // unsigned ones go through Module1.hjk, and the signed one at 20 goes through
                // Module1.hln. Shifting an offset or swapping the helper makes a property read a
                // different field.
                uint? result = Module1.hjk ((global::eka.acl*)((byte*)m_holder.GetValue () + 12L));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe int? LicenseDaysAfter {
            get {
                int? result = Module1.hln ((global::eka.ry*)((byte*)m_holder.GetValue () + 20L));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe uint? LicenseDaysToSubsExp {
            get {
                uint? result = Module1.hjk ((global::eka.acl*)((byte*)m_holder.GetValue () + 28L));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe uint? LicenseDaysSinceSubsExp {
            get {
                uint? result = Module1.hjk ((global::eka.acl*)((byte*)m_holder.GetValue () + 36L));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string LicenseLegalStatus {
            get {
                // The strings start at offset 44 and recur every 32 bytes, at 76, 108 and 140.
                // Each is copied into a new managed string up to its first null character, so
                // later changes to native memory do not alter a returned value.
                string text = new string ((char*)Module1.jar ((global::eka.types.ce*)((byte*)m_holder.GetValue () + 44L)));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return text;
            }
        }

        public unsafe string LicenseKeyType {
            get {
                string text = new string ((char*)Module1.jar ((global::eka.types.ce*)((byte*)m_holder.GetValue () + 76L)));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return text;
            }
        }

        public unsafe string PartnerName {
            get {
                string text = new string ((char*)Module1.jar ((global::eka.types.ce*)((byte*)m_holder.GetValue () + 108L)));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return text;
            }
        }

        public unsafe string PartNumber {
            get {
                string text = new string ((char*)Module1.jar ((global::eka.types.ce*)((byte*)m_holder.GetValue () + 140L)));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return text;
            }
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public override bool Equals (object obj)
        {
            if (obj == null) {
                return false;
            }
            var other = obj as KisLicenseInfo;
            if (other == null) {
                return false;
            }
            // Comparison stops at the first mismatch. Nullable == is true when both sides are null
            // or both hold the same number, and false when only one side is null. String ==
            // compares the characters ordinally.
            bool result = (((((this.AppId == (uint)(other.AppId) && (this.PpcsId == (uint)(other.PpcsId))) && (this.LicenseUsageDays == (uint)(other.LicenseUsageDays))) && ((global::System.Nullable<uint>)(this.LicenseDaysLeft) == (global::System.Nullable<uint>)(other.LicenseDaysLeft))) && 
                    ((global::System.Nullable<int>)(this.LicenseDaysAfter) == (global::System.Nullable<int>)(other.LicenseDaysAfter)) && 
                    ((global::System.Nullable<uint>)(this.LicenseDaysToSubsExp) == (global::System.Nullable<uint>)(other.LicenseDaysToSubsExp)) && 
                    ((global::System.Nullable<uint>)(this.LicenseDaysSinceSubsExp) == (global::System.Nullable<uint>)(other.LicenseDaysSinceSubsExp)) && 
                    (this.LicenseLegalStatus == (string)(other.LicenseLegalStatus)) && 
                    (this.LicenseKeyType == (string)(other.LicenseKeyType)) && 
                    (this.PartnerName == (string)(other.PartnerName)) && 
                    (this.PartNumber == (string)(other.PartNumber))));
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
}
