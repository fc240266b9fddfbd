/*
 * Wraps a native WebAv antiphishing settings struct made of a URL database check policy and a
 * heuristic policy. CheckLinksWithPhishingUrlDatabase returns a PolicyValuea0fc73cf wrapper on
 * this struct's own start address and holder, so it views memory inside this struct. Equals
 * compares the URL database check first and the heuristic setting second.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv
{
    [NativeStructInfo(Id = 606286061)]
    public partial class AntiphishingSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the id from the NativeStructInfo attribute, and the
        /// protected ones accept one from a subclass.
        /// </summary>
        internal AntiphishingSettings(IStructHolder holder) : base(holder, 606286061)
        {
        }
        
        internal unsafe AntiphishingSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 606286061)
        {
        }
        
        protected unsafe AntiphishingSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected AntiphishingSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        /// <summary>
        /// Exposes the address typed as the native AntiphishingSettings layout for internal
        /// callers.
        /// </summary>
        internal unsafe ksc_settings_compatibility.WebAv.AntiphishingSettings* GetNativePointer()
        {
            return (ksc_settings_compatibility.WebAv.AntiphishingSettings*)GetNativeValue();
        }

        public unsafe PolicyValuea0fc73cf CheckLinksWithPhishingUrlDatabase
        {
            get
            {
                // The start address is passed unchanged, so the wrapper sees this struct from its
                // first byte; a new wrapper is allocated on each read.
                ksc_settings_compatibility.WebAv.AntiphishingSettings* value = (ksc_settings_compatibility.WebAv.AntiphishingSettings*)GetNativeValue();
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

            var cast = obj as AntiphishingSettings;

            if(cast == null)
            {
                return false;
            }

            bool result = false;

            // HeuristicEnabled is read only when the URL database check policies are equal, and
            // result stays false otherwise.
            if(CheckLinksWithPhishingUrlDatabase.Equals(cast.CheckLinksWithPhishingUrlDatabase))
            {
                if(HeuristicEnabled.Equals(cast.HeuristicEnabled))
                {
                    result = true;
                }
            }

            // Keeps both settings objects reachable until their nested native reads have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
