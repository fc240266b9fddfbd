/*
 * Lists SettingsLocation items over the holder given to the base class. Add and Insert share the
 * base InsertImpl, and Add passes Count so the new item goes to the end.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ksde;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;SettingsLocation&gt;
    /// </summary>
    
    internal class SettingsLocationVector : VectorWrapperReferenceBase<SettingsLocation>
    {
        public SettingsLocationVector(IStructHolder holder)
           : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(SettingsLocation item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, SettingsLocation item)
        {
            // The check runs before insertion; Count is a valid index, anything past it throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
