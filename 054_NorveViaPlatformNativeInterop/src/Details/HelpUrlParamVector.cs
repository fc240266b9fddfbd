/*
 * Exposes HelpUrlParam items as a list over the holder passed to the base. Add and Insert share
 * the base InsertImpl, and Add is an insert at position Count.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;HelpUrlParam&gt;
    /// </summary>

    internal class HelpUrlParamVector : VectorWrapperReferenceBase<HelpUrlParam>
    {
        public HelpUrlParamVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(HelpUrlParam item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, HelpUrlParam item)
        {
            // Index Count is valid and appends; with 5 items, index 5 passes and 6 throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
