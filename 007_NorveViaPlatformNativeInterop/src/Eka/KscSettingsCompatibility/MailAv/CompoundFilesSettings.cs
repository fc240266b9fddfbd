/*
 * Wraps a native compound files settings struct. Equals compares two archive scanning policies and
 * the size and time limits, in that order. ScanOrdinaryArchives returns a PolicyValuea0fc73cf
 * wrapper built on this struct's start address and holder, so it views memory inside this struct,
 * and a fresh wrapper is made on each read.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv
{
    [NativeStructInfo(Id = 2303761679)]
    public partial class CompoundFilesSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors use the id from the NativeStructInfo attribute, and the
        /// protected overloads take an explicit id for subclasses.
        /// </summary>
        internal CompoundFilesSettings(IStructHolder holder) : base(holder, 2303761679)
        {
        }
        
        internal unsafe CompoundFilesSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 2303761679)
        {
        }
        
        protected unsafe CompoundFilesSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected CompoundFilesSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        /// <summary>
        /// Casts the untyped native address to this struct's layout for internal callers.
        /// </summary>
        internal unsafe ksc_settings_compatibility.MailAv.CompoundFilesSettings* GetNativePointer()
        {
            return (ksc_settings_compatibility.MailAv.CompoundFilesSettings*)GetNativeValue();
        }

        public unsafe PolicyValuea0fc73cf ScanOrdinaryArchives
        {
            get
            {
                // Passes the struct's start address unchanged, so the wrapper views this struct
                // from its first byte, and it shares the same holder.
                ksc_settings_compatibility.MailAv.CompoundFilesSettings* value = (ksc_settings_compatibility.MailAv.CompoundFilesSettings*)GetNativeValue();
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

            var cast = obj as CompoundFilesSettings;

            if(cast == null)
            {
                return false;
            }

            bool result = false;

            // The nested ifs stop at the first member that differs, so a mismatch in
            // ScanOrdinaryArchives leaves the other three members unread and result stays false.
            if(ScanOrdinaryArchives.Equals(cast.ScanOrdinaryArchives))
            {
                if(ScanOfficeArchives.Equals(cast.ScanOfficeArchives))
                {
                    if(SizeLimits.Equals(cast.SizeLimits))
                    {
                        if(TimeLimits.Equals(cast.TimeLimits))
                        {
                            result = true;
                        }
                    }
                }
            }

            // Holds both wrappers alive until all four member comparisons have read native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
