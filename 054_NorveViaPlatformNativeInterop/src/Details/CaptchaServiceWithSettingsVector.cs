/*
 * Exposes CaptchaServiceWithSettings items as a list over the holder passed to the base. Both
 * adding and inserting go through the base InsertImpl, and Add is an insert at position Count.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;CaptchaServiceWithSettings&gt;
    /// </summary>

    internal class CaptchaServiceWithSettingsVector : VectorWrapperReferenceBase<CaptchaServiceWithSettings>
    {
        public CaptchaServiceWithSettingsVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(CaptchaServiceWithSettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, CaptchaServiceWithSettings item)
        {
            // Index Count is allowed and means append: with 2 items, index 2 passes and 3 throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
