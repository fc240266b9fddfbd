/*
 * Presents ProtectionFeature elements as an IList by reading and writing through pointers supplied
 * by the base class. The indexer converts between the stored form and ProtectionFeature using
 * ElementType_to_csharp and ElementType_from_csharp, Count comes from Size(), and Add, Insert and
 * IndexOf are built on those members plus InsertImpl.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Ksde;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;ProtectionFeature&gt;
    /// </summary>
    
    internal partial class ProtectionFeatureVector : VectorWrapperBase<ProtectionFeature>
    {
        public ProtectionFeatureVector(IStructHolder holder)
           : base(holder)
        {
        }

        #region IList<T> methods

        /// <summary>
        /// The int index is cast to uint before it reaches GetItemPtr or SetItem, so -1 arrives as
        /// 4294967295. A conversion runs on every read and every write.
        /// </summary>
        public override ProtectionFeature this[int index]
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

        public override void Add(ProtectionFeature item)
        {
            InsertImpl(Count, item);
        }
        
        /// <summary>
        /// Linear scan that compares elements with ==, each read converted through the indexer;
        /// Count is read once into l. GC.KeepAlive on both exits keeps this wrapper reachable until
        /// the scan has finished reading through pointers.
        /// </summary>
        public override int IndexOf(ProtectionFeature item)
        {
            unsafe
            {
                for (int i = 0, l = Count; i < l; ++i)
                {
                    if (this[i] == item)
                    {
                        GC.KeepAlive(this);
                        return i;
                    }
                }
            }

            GC.KeepAlive(this);
            return -1;
        }

        public override void Insert(int index, ProtectionFeature item)
        {
            // Index Count is valid and appends, the same path Add takes.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
