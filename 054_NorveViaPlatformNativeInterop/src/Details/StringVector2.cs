/*
 * Presents strings as an IList by reading and writing each element through a pointer from the base
 * class. Add and Insert both convert the string with ElementType_from_csharp before passing it and
 * a uint position to InsertImpl. The indexer converts in both directions, Count comes from Size(),
 * and IndexOf builds on the indexer.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;std::string&gt;
    /// </summary>
    
    internal partial class StringVector2 : VectorWrapperBase<String>
    {
        public StringVector2(IStructHolder holder)
           : base(holder)
        {
        }

        #region IList<T> methods

        /// <summary>
        /// Casting to uint makes a negative index arrive large, for example -3 as 4294967293. Every
        /// get returns a newly converted string.
        /// </summary>
        public override String this[int index]
        {
            get
            {
                {
                    unsafe
                    {
                        return ElementType_to_csharp(*GetItemPtr((uint)index));
                    }
                }
            }

            set
            {
                {
                    unsafe
                    {
                        SetItem((uint)index, ElementType_from_csharp(value));
                    }
                }
            }
        }

        public override int Count
        {
            get
            {
                {
                    unsafe
                    {
                        return Size();
                    }
                }
            }
        }

        public override void Add(String item)
        {
            InsertImpl((uint)Count, ElementType_from_csharp(item));
        }
        
        /// <summary>
        /// Compares with Equals, so a null item matches a null element and strings match by
        /// content. The loop bound is fixed from Count up front; GC.KeepAlive on each exit keeps
        /// this wrapper alive until the scan is done.
        /// </summary>
        public override int IndexOf(string item)
        {
            unsafe
            {
                for (int i = 0, l = Count; i < l; ++i)
                {
                    if (Equals(this[i], item))
                    {
                        GC.KeepAlive(this);
                        return i;
                    }
                }
            }

            GC.KeepAlive(this);
            return -1;
        }

        public override void Insert(int index, String item)
        {
            // The range is 0 through Count; conversion happens only once the index passes.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl((uint)index, ElementType_from_csharp(item));
        }
        #endregion
    }
}
