/*
 * Lists ApplicationSettings items over the holder given to the base class. Add and Insert share
 * one path, the base InsertImpl, and Add is simply an insert at position Count.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ksde;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;ApplicationSettings&gt;
    /// </summary>

    internal class ApplicationSettingsVector : VectorWrapperReferenceBase<ApplicationSettings>
    {
        public ApplicationSettingsVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(ApplicationSettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, ApplicationSettings item)
        {
            // The accepted range is 0 through Count inclusive; for an empty vector only index 0
            // passes.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
