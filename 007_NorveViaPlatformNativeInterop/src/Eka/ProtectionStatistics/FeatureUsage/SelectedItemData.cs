/*
 * Extends RedefinedByPromoIpmData with one integer, ItemNumber, which is read and written at byte
 * 144 of the native struct that m_holder points to. Equals leaves the inherited part to
 * base.Equals and adds the ItemNumber check.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Diag;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NativeStructInfo(Id = 0xff002a59)]
    public class SelectedItemData : RedefinedByPromoIpmData, IUnknownStruct
    {
        /// <summary>
        /// Returns the holder's pointer typed as this native struct, with no check or copy.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.SelectedItemData* v()
        {
            try
            {
                return (protection_statistics.feature_usage.SelectedItemData*)m_holder.GetValue();
            }
            finally { }
        }

        public unsafe int ItemNumber
        {
            get
            {
                // A plain 4-byte read, so negative values pass through unchanged.
                int result = *(int*)((byte*)m_holder.GetValue() + 144);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(int*)((byte*)m_holder.GetValue() + 144) = value;
                // Keeps this wrapper reachable until the native write has completed.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Check that object is equal to this object.
        ///  If this function returns true than values in both objects is the same.
        /// </summary>
        /// <param name="obj">The object that have to be compared. </param>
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
                // A RedefinedByPromoIpmData that is not a SelectedItemData fails here, even if
                // every base field matches.
                SelectedItemData selectedItemData = obj as SelectedItemData;

                if (selectedItemData == null)
                {
                    result = false;
                }
                else
                {
                    // base.Equals runs first with the cast object; if it returns false, ItemNumber
                    // is never read.
                    if (base.Equals((object)selectedItemData) && ItemNumber == selectedItemData.ItemNumber)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
