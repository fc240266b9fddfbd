/*
 * Wraps a native record holding one file or directory path. Unlike the other wrappers here, it has
 * a public constructor that creates a new native struct for this id. Path is read from and written
 * to native text storage at the record's start. Equals compares nothing but the path, so two
 * records with the same path are equal.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    #nullable enable
    ///<inheritdoc cref="ksc_settings_compatibility.SystemIntegrityMonitor.FileMonitoringObject"/>
    [NativeStructInfo(Id = 3879498170U)]
    public unsafe class FileMonitoringObject : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors attach the wrapper to existing holder memory with this type's
        /// id, and the protected ones take an id from a subclass.
        /// </summary>
        unsafe internal FileMonitoringObject(IStructHolder holder) : base(holder, 3879498170U) { }
        unsafe internal FileMonitoringObject(IStructHolder owner, void* pointer) : base(owner, pointer, 3879498170U) { }
        protected unsafe FileMonitoringObject(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected FileMonitoringObject(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// A new native record, as the file monitoring list builds one for a path the user adds.
        /// </summary>
        public FileMonitoringObject() : this(NativePragueStruct.Create(3879498170U)) { }

        /// <summary>
        /// Returns the typed native pointer with no KeepAlive, so the caller must keep this wrapper
        /// reachable while the pointer is in use.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SystemIntegrityMonitor.FileMonitoringObject* FileMonitoringObjectNativePointer() {
            return ((ksc_settings_compatibility.SystemIntegrityMonitor.FileMonitoringObject*)this.GetNativeValue());
        }

        /// <summary>
        /// Путь к файлу или каталогу
        /// </summary>
        public unsafe string Path
        {
            get
            {
                // Every read builds a new managed string from the characters
                // Module1.ReadNativeChars returns for the buffer at the record's start.
                string tmp = new string(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*)this.GetNativeValue())));
                GC.KeepAlive(this);
                return tmp;
            }
            set
            {
                // The setter hands the value to Module1.WriteNativeText at the same address the
                // getter reads from.
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)this.GetNativeValue(), value);
                GC.KeepAlive(this);
            }
        }
        /// <inheritdoc/>
        [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
        {
            // A null argument or an object of another type makes Equals return false.
            if (obj == null)
                return false;
            FileMonitoringObject tmp = obj as FileMonitoringObject;
            if (tmp == null)
                return false;
            bool result;
            // String equality is ordinal and case-sensitive, so paths that differ only in letter
            // case compare unequal.
            result = Path == tmp.Path;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
