// Moved unchanged out of VectorWrapper.cs (left out), where it stood beside the other lists.
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Managed list view over native firmware records.
    /// </summary>
    internal class FirmwareVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.PlcChecker.Firmware>
    {
        #region Constructor

        public FirmwareVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.PlcChecker.Firmware item)
        {
            this.InsertImpl(this.Count, item);
        }

        /// <summary>
        /// Accepts 0 through Count inclusive, and throws otherwise.
        /// </summary>
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.PlcChecker.Firmware item)
        {
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }
}
