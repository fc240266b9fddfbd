/*
 * Wraps the native QueryData structure that DnsLookupRule compares, exposing DomainName as a
 * managed string and equality over DomainName and TypeId. Constructors pass the holder, an
 * optional native address and the struct id to EkaStruct. The DomainName getter copies text out of
 * native memory, then calls GC.KeepAlive so the wrapper stays reachable through that copy.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts;
using NativeLayouts.types;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    [NativeStructInfo(Id = 988863141)]
    public partial class QueryData : EkaStruct , IUnknownStruct
    {
        /// <summary>
        /// The internal constructors supply this type's own id; the protected ones let a derived
        /// type supply a different id.
        /// </summary>
        internal QueryData(IStructHolder holder)
            : base(holder, 988863141U)
        {
        }

    internal unsafe QueryData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 988863141U)
        {
        }

    protected unsafe QueryData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

    protected QueryData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

    /// <summary>
    /// Reinterprets the stored address as the generated layout; the caller must keep this wrapper
    /// reachable while using the pointer.
    /// </summary>
    internal unsafe ksc_settings_compatibility.ExclusionsSettings.QueryData* ToNativePointer()
        {
            return (ksc_settings_compatibility.ExclusionsSettings.QueryData*) this.GetNativeValue();
        }
        
        #region Ekaized properties implementation
        public unsafe string DomainName
        {
            get
            {
                          // The whole struct address is cast to NativeTextBuffer* and passed to
                          // the accessor. new string copies the returned characters, up to their
                          // terminating null, into a managed string, so the result stays usable
                          // after the native buffer changes.
                          var tmp = new string(__cgetvalue_str_getstring_DomainName((NativeTextBuffer *) this.GetNativeValue()));
                          GC.KeepAlive(this);
                          return tmp;
            }
        }
        #endregion

        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            var t = obj as QueryData;
            if (ReferenceEquals(t, null)) return false;
            
            bool result;
            
            // DomainName is a string, so == compares text by value. Two entries with the same
            // domain text but a different TypeId are still unequal.
            if ((DomainName == t.DomainName)
            && (TypeId == t.TypeId))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
        
            return result;
        }
    }
}
