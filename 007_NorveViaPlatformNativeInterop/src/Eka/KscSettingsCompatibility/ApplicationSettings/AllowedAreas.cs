/*
 * Exposes a native set of permission settings, one per guarded action, as a managed wrapper whose
 * properties read and write the native struct directly. The wrapper keeps no copy of the values.
 * Every access goes through GetNativeStruct, which reinterprets the pointer from GetNativeValue as
 * the native layout, so the underlying memory must stay valid for as long as the wrapper is used.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;

    [NativeStructInfo(Id = 0x433E_BCC5)]
    public partial class AllowedAreas : EkaStruct, IUnknownStruct
    {
        internal AllowedAreas(IStructHolder holder)
            : base(holder, 0x433E_BCC5)
        {
        }

        internal unsafe AllowedAreas(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x433E_BCC5)
        {
        }

        protected unsafe AllowedAreas(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AllowedAreas(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.ApplicationSettings.AllowedAreas* GetNativeStruct()
        {
            return (ksc_settings_compatibility.ApplicationSettings.AllowedAreas*)GetNativeValue();
        }

        /// <summary>
        /// Read and write go straight to the native field, so a set changes the shared struct at
        /// once and a later get on any wrapper over it sees the new value.
        /// </summary>
        public unsafe bool SaveSettings
        {
            get => this.GetNativeStruct()->m_SaveSettings;
            set => this.GetNativeStruct()->m_SaveSettings = value;
        }

        /// <summary>
        /// Two instances are equal only when all fifteen listed properties match. Because
        /// &amp;&amp; short-circuits, equal SaveSettings but a different ExitApplication returns
        /// false without reading the other thirteen.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as AllowedAreas;
            if (other == null)
            {
                return false;
            }

            return SaveSettings == other.SaveSettings
                && ExitApplication == other.ExitApplication
                && StopProtection == other.StopProtection
                && StopControl == other.StopControl
                && ExitPolicy == other.ExitPolicy
                && RemoveLicense == other.RemoveLicense
                && Uninstall == other.Uninstall
                && StartFDERecovery == other.StartFDERecovery
                && OpenReports == other.OpenReports
                && RestoreFromBackup == other.RestoreFromBackup
                && ChangeKLAdmin == other.ChangeKLAdmin
                && ManageBackup == other.ManageBackup
                && ManageParentControl == other.ManageParentControl
                && RemoteConnection == other.RemoteConnection
                && ExportSettings == other.ExportSettings;
        }
    }
}
