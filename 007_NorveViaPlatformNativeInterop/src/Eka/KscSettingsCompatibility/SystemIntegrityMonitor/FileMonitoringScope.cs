/*
 * Wraps a native file-monitoring scope record. Includes is exposed as a FileMonitoringObjectList
 * built over the field at the record's start. Equals compares the Includes, Excludes and
 * TrustedPrincipals sequences, then HashMode, then ObjectModificationType through its own Equals,
 * and stops at the first mismatch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    #nullable enable
    ///<inheritdoc cref="ksc_settings_compatibility.SystemIntegrityMonitor.FileMonitoringScope"/>
    [NativeStructInfo(Id = 1317491056U)]
    public unsafe partial class FileMonitoringScope : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass this type's NativeStructInfo id, and the protected ones
        /// let a derived wrapper pass its own.
        /// </summary>
        unsafe internal FileMonitoringScope(IStructHolder holder) : base(holder, 1317491056U) { }
        unsafe internal FileMonitoringScope(IStructHolder owner, void* pointer) : base(owner, pointer, 1317491056U) { }
        protected unsafe FileMonitoringScope(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected FileMonitoringScope(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Exposes the typed native pointer without KeepAlive, so the caller must keep this wrapper
        /// alive while using it.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SystemIntegrityMonitor.FileMonitoringScope* FileMonitoringScopeNativePointer() {
            return ((ksc_settings_compatibility.SystemIntegrityMonitor.FileMonitoringScope*)this.GetNativeValue());
        }

        /// <summary>
        /// Список файлов, каталогов, реестра и ключей реестра, за которыми осуществляется или не осуществляется мониторинг
        /// </summary>
        public unsafe IList<FileMonitoringObject> Includes
        {
            get
            {
                void* pValue = this.GetNativeValue();
                // A new list wrapper tied to m_holder and the field address is returned on every
                // call, so callers that read Includes twice get two distinct list objects.
                FileMonitoringObjectList tmp = new FileMonitoringObjectList(new StructHolderFieldReference(m_holder, pValue));
                GC.KeepAlive(this);
                return tmp;
            }
        }
        /// <inheritdoc/>
        [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
        {
            // A null argument or an object of another type makes Equals return false.
            if (obj == null)
                return false;
            FileMonitoringScope tmp = obj as FileMonitoringScope;
            if (tmp == null)
                return false;
            bool result;
            // Includes elements are FileMonitoringObject, so SequenceEqual compares them by Path
            // and in order: the lists A,B and B,A are unequal even though they hold the same
            // paths.
            if (Includes.SequenceEqual(tmp.Includes)&& 
                 Excludes.SequenceEqual(tmp.Excludes)&& 
                 TrustedPrincipals.SequenceEqual(tmp.TrustedPrincipals)&& 
                HashMode == tmp.HashMode && 
                ObjectModificationType.Equals(tmp.ObjectModificationType)) result = true;
            else result = false;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
