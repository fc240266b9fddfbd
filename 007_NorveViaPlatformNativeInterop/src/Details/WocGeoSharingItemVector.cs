using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Managed list view over a native vector of geo sharing items.
    /// </summary>
    internal class WocGeoSharingItemVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.WocGeoSharingItem>
    {
        #region Constructor

        public WocGeoSharingItemVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        /// <summary>
        /// Appends by inserting at the current end.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.WocGeoSharingItem item)
        {
            this.InsertImpl(this.Count, item);
        }

        /// <summary>
        /// Accepts 0 through Count inclusive, and throws otherwise.
        /// </summary>
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.WocGeoSharingItem item)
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
