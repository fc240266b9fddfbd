/*
 * Wraps a native MailAv settings struct built from policy wrappers and nested settings objects,
 * including CompoundFilesSettings and AttachmentsFilterSettings. Enabled returns a
 * PolicyValuea0fc73cf wrapper on this struct's own start address and holder, so edits through it
 * change this struct's memory. Equals walks ten members in a fixed order, hands each comparison to
 * that member's own Equals, and returns true only if all ten match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv
{
    [NativeStructInfo(Id = 643771421)]
    public partial class Settings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass the attribute's id to the base, and the protected ones
        /// let a derived class pass its own id.
        /// </summary>
        internal Settings(IStructHolder holder) : base(holder, 643771421)
        {
        }
        
        internal unsafe Settings(IStructHolder owner, void* pointer) : base(owner, pointer, 643771421)
        {
        }
        
        protected unsafe Settings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected Settings(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        /// <summary>
        /// Gives internal callers the address typed as the native Settings layout.
        /// </summary>
        internal unsafe ksc_settings_compatibility.MailAv.Settings* GetNativePointer()
        {
            return (ksc_settings_compatibility.MailAv.Settings*)GetNativeValue();
        }

        public unsafe PolicyValuea0fc73cf Enabled
        {
            get
            {
                // The wrapper views this struct from its first byte and shares its holder, and a
                // new wrapper is allocated on every read of Enabled.
                ksc_settings_compatibility.MailAv.Settings* value = (ksc_settings_compatibility.MailAv.Settings*)GetNativeValue();
                PolicyValuea0fc73cf r = new PolicyValuea0fc73cf(m_holder, (void*)value);
                GC.KeepAlive(this);
                return r;
            }
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            var cast = obj as Settings;

            if(cast == null)
            {
                return false;
            }

            bool result = false;

            // Every property read here allocates a wrapper, and the nested ifs stop at the first
            // member that differs, so a mismatch in Enabled skips the other nine reads.
            if(Enabled.Equals(cast.Enabled))
            {
                if(ScanAction.Equals(cast.ScanAction))
                {
                    if(ScanDirection.Equals(cast.ScanDirection))
                    {
                        if(ScanMailTraffic.Equals(cast.ScanMailTraffic))
                        {
                            if(OutlookPluginSettings.Equals(cast.OutlookPluginSettings))
                            {
                                // These two steps recurse into nested structs:
                                // CompoundFilesSettings compares its four members, and
                                // AttachmentsFilterSettings compares its action and then its
                                // filter wildcards.
                                if(CompoundFilesSettings.Equals(cast.CompoundFilesSettings))
                                {
                                    if(AttachmentsFilterSettings.Equals(cast.AttachmentsFilterSettings))
                                    {
                                        if(HeuristicLevel.Equals(cast.HeuristicLevel))
                                        {
                                            if(HeuristicOnlyLevel.Equals(cast.HeuristicOnlyLevel))
                                            {
                                                if(DetectBehavior.Equals(cast.DetectBehavior))
                                                {
                                                    result = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Keeps both settings objects reachable until the whole nested comparison has finished
            // reading native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
