namespace NorveVia.Kis.UI.StartActions.ShellLinkInterop
{
    using System.Runtime.InteropServices;
    using System;

    /// <summary>
    ///     Represents the piece of windows shell property.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct PropertyKey
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="PropertyKey"/> struct.
        /// </summary>
        /// <param name="popertyGuid">
        ///     GUID of windows shell property internal storage
        /// </param>
        /// <param name="propertyId">
        ///     Windows shell property id
        /// </param>
        public PropertyKey(Guid popertyGuid, uint propertyId)
        {
            // Sequential layout with Pack = 4 makes this struct match the native shell property
            // key, a GUID followed by a 32-bit id. The field declaration order is therefore the
            // memory order and must not change.
            _popertyGuid = popertyGuid;
            _propertyId = propertyId;
        }

        public static readonly PropertyKey Title = new PropertyKey(new Guid("F29F85E0-4FF9-1068-AB91-08002B27B3D9"), 2);
        /// <summary>
        /// The AppUserModel keys share one GUID and differ only by property id. The GUID and id
        /// pair must match the shell's definition exactly, or the shell will not recognise the
        /// property.
        /// </summary>
        public static readonly PropertyKey AppUserModelId = new PropertyKey(new Guid("9F4C2855-9F79-4B39-A8D0-E1D42DE1D5F3"), 5);
        public static readonly PropertyKey AppUserModelStartPinOption = new PropertyKey(new Guid("9F4C2855-9F79-4B39-A8D0-E1D42DE1D5F3"), 12);
        public static readonly PropertyKey AppUserModelIsDestListSeparator = new PropertyKey(new Guid("9F4C2855-9F79-4B39-A8D0-E1D42DE1D5F3"), 6);
        public static readonly PropertyKey AppUserModelRelaunchCommand = new PropertyKey(new Guid("9F4C2855-9F79-4B39-A8D0-E1D42DE1D5F3"), 2);
        public static readonly PropertyKey AppUserModelRelaunchDisplayNameResource = new PropertyKey(new Guid("9F4C2855-9F79-4B39-A8D0-E1D42DE1D5F3"), 4);
        public static readonly PropertyKey AppUserModelRelaunchIconResource = new PropertyKey(new Guid("9F4C2855-9F79-4B39-A8D0-E1D42DE1D5F3"), 3);

        #region Private fields

        private readonly Guid _popertyGuid;
        private readonly uint _propertyId;

        #endregion
    }
}
