/*
 * Wraps a native URL category record that has a read-only name string in the first 32 bytes and a
 * list of URL strings at +32. The list is handed out through an ajb wrapper over the field. Equals
 * treats two categories as equal when the names match and the URLs match in count and order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Diag;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc
{
    [NativeStructInfo(Id = 0x632ff8d6)]
    public class UrlCategory : EkaStruct, IUnknownStruct
    {
        internal UrlCategory(IStructHolder owner) : base(owner, 0x632ff8d6u)
        {
        }

        internal unsafe UrlCategory(IStructHolder owner, void* pointer) : base(owner, pointer, 0x632ff8d6u)
        {
        }

        protected unsafe UrlCategory(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected UrlCategory(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's pointer typed as the native struct, with no check or copy.
        /// </summary>
        internal unsafe traffic_processing.product_features.wc.UrlCategory* v()
        {
            try
            {
                return (traffic_processing.product_features.wc.UrlCategory*)m_holder.GetValue();
            }
            finally { }
        }

        public unsafe string Name
        {
            get
            {
                // The name is copied into a new managed string each time the getter runs.
                string result = new string(Module1.arzf((eka.types.bn*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<string> Urls
        {
            get
            {
                // The list slot begins right after the 32-byte name slot.
                void* value = (byte*)m_holder.GetValue() + 32;
                ajb result = new ajb(new StructHolderFieldReference(m_holder, value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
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
                // A null argument or one that is not a UrlCategory yields false without throwing.
                UrlCategory urlCategory = obj as UrlCategory;

                if (urlCategory == null)
                {
                    result = false;
                }
                else
                {
                    // A URL list that differs only in order still makes the two categories
                    // unequal.
                    if (Name == urlCategory.Name && Enumerable.SequenceEqual(this.Urls, urlCategory.Urls))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            // Keeps both objects alive until the name and list reads have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
