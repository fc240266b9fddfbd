/*
 * Wraps a native heuristic-exclusion record and compares two of them field by field. UserSid
 * exposes the bytes at the record's start as a list built from the holder and that address. Equals
 * checks the SID bytes first, then UserName, then the eight source and target path and hash
 * fields, and then ExclDescription. The first mismatch ends the comparison, so later fields are
 * not read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl
{
    #nullable enable
    ///<inheritdoc cref="ksc_settings_compatibility.AdaptiveAnomaliesControl.HeuristicExclusion"/>
    [NativeStructInfo(Id = 3377249908U)]
    public unsafe partial class HeuristicExclusion : EkaStruct, IUnknownStruct
    {
        unsafe internal HeuristicExclusion(IStructHolder holder) : base(holder, 3377249908U) { }
        unsafe internal HeuristicExclusion(IStructHolder owner, void* pointer) : base(owner, pointer, 3377249908U) { }
        protected unsafe HeuristicExclusion(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected HeuristicExclusion(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Gives internal callers a typed pointer with no KeepAlive, so they must hold this wrapper
        /// alive for as long as they use it.
        /// </summary>
        internal unsafe ksc_settings_compatibility.AdaptiveAnomaliesControl.HeuristicExclusion* HeuristicExclusionNativePointer() {
            return ((ksc_settings_compatibility.AdaptiveAnomaliesControl.HeuristicExclusion*)this.GetNativeValue());
        }

        /// <summary>
        /// Уникальный идентификатор объекта, на который распространяется данное исключение. В данном случае идентификатор формируется на основе идентификатора пользователя
        /// </summary>
        public unsafe IList<byte> UserSid
        {
            get
            {
                // A new ByteVectorWrapper is built on every call from m_holder and the field's
                // address. Two reads therefore return different list objects, which SequenceEqual
                // still matches byte by byte.
                void* pValue = this.GetNativeValue();
                ByteVectorWrapper tmp = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, pValue));
                GC.KeepAlive(this);
                return tmp;
            }
        }
        /// <inheritdoc/>
        [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
        {
            // A null argument is not equal to anything and returns before any native field is
            // read.
            if (obj == null)
                return false;
            HeuristicExclusion tmp = obj as HeuristicExclusion;
            if (tmp == null)
                return false;
            bool result;
            // SequenceEqual needs equal lengths and equal bytes at every index, so SIDs holding
            // 1,5 and 5,1 count as different.
            if (UserSid.SequenceEqual(tmp.UserSid)&& 
                UserName == tmp.UserName && 
                SourceProcessPath == tmp.SourceProcessPath && 
                SourceProcessHashSha256 == tmp.SourceProcessHashSha256 && 
                SourceObjectPath == tmp.SourceObjectPath && 
                SourceObjectHashSha256 == tmp.SourceObjectHashSha256 && 
                TargetProcessPath == tmp.TargetProcessPath && 
                TargetProcessHashSha256 == tmp.TargetProcessHashSha256 && 
                TargetObjectPath == tmp.TargetObjectPath && 
                TargetObjectHashSha256 == tmp.TargetObjectHashSha256 && 
                ExclDescription == tmp.ExclDescription) result = true;
            else result = false;
            // Both wrappers are kept reachable until every field read above has finished with its
            // native pointer.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
