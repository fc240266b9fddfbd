// Moved unchanged out of VectorWrapper.cs (left out), where it stood beside the other lists.
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Managed list view over native endpoint records.
    /// </summary>
    internal class PlcEndpointVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.PlcChecker.PlcEndpoint>
    {
        #region Constructor

        public PlcEndpointVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.PlcChecker.PlcEndpoint item)
        {
            this.InsertImpl(this.Count, item);
        }

        /// <summary>
        /// Accepts 0 through Count inclusive, and throws otherwise.
        /// </summary>
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.PlcChecker.PlcEndpoint item)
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
