/*
 * Wraps native settings for excluding network traffic. The Enabled flag is stored as one byte at
 * the start of the struct and is accessed in place through the native pointer. Equals compares
 * Enabled, EncryptedTrafficOnly and the Hosts and Ports sequences in that order. The two sequences
 * must hold equal elements in the same order.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    #nullable enable
    ///<inheritdoc cref="ksc_settings_compatibility.ExclusionsSettings.ExcludeNetSettings"/>
    [NativeStructInfo(Id = 1588640895U)]
    public unsafe partial class ExcludeNetSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the NativeStructInfo id, and the protected ones let a
        /// derived wrapper choose its own.
        /// </summary>
        unsafe internal ExcludeNetSettings(IStructHolder holder) : base(holder, 1588640895U) { }
        unsafe internal ExcludeNetSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 1588640895U) { }
        protected unsafe ExcludeNetSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected ExcludeNetSettings(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Exposes the typed native pointer without KeepAlive, so the caller must keep this wrapper
        /// reachable while it uses the pointer.
        /// </summary>
        internal unsafe ksc_settings_compatibility.ExclusionsSettings.ExcludeNetSettings* ExcludeNetNativePointer() {
            return ((ksc_settings_compatibility.ExclusionsSettings.ExcludeNetSettings*)this.GetNativeValue());
        }


        /// <summary>
        /// Этот признак указывает, включена ли функция исключения из проверки сетевого трафика для объекта, которому соответствует данное правило 
        /// </summary>
        public unsafe bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]get
            {
                // Any nonzero byte reads as true, so a stored 2 still yields true, and only 0
                // yields false.
                bool tmp = (*((byte*)this.GetNativeValue()))!=0;
                GC.KeepAlive(this);
                return tmp;
            }
            // The setter writes a C# bool, which takes one byte, through a bool pointer at the
            // same address the getter reads.
            [param: MarshalAs(UnmanagedType.U1)]set
            {
                (*((bool*)this.GetNativeValue())) = value;
                GC.KeepAlive(this);
            }
        }
        /// <inheritdoc/>
        [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
        {
            // A null argument or an object of another type makes Equals return false.
            if (obj == null)
                return false;
            ExcludeNetSettings tmp = obj as ExcludeNetSettings;
            if (tmp == null)
                return false;
            bool result;
            // Hosts and Ports are compared element by element and in order, so ports 80,443 and
            // 443,80 make the settings unequal.
            if (Enabled == tmp.Enabled && 
                EncryptedTrafficOnly == tmp.EncryptedTrafficOnly && 
                 Hosts.SequenceEqual(tmp.Hosts)&& 
                 Ports.SequenceEqual(tmp.Ports)) result = true;
            else result = false;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
