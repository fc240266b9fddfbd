/*
 * Wraps a native SSL-problem balloon record as an EkaStruct with struct id 116408742. Its one
 * property, ProblemInfo, returns a BrowserSslProblemInfo wrapper that shares this record's holder
 * and pointer, and its setter passes both raw pointers to Module1.qjz. Equals is delegated
 * entirely to that nested info wrapper. Unlike most wrappers in this namespace, this class is not
 * declared partial.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 116408742u)]
    public class BrowserSslProblemBalloon : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors always register this type's id. The protected pair takes an id
        /// from a derived type.
        /// </summary>
        internal BrowserSslProblemBalloon(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 116408742u)
        {
        }

        internal unsafe BrowserSslProblemBalloon(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 116408742u)
        {
        }

        protected unsafe BrowserSslProblemBalloon(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected BrowserSslProblemBalloon(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.balloons.BrowserSslProblemBalloon* AsNativePointer()
        {
            return (bl.balloons.BrowserSslProblemBalloon*)GetNativeValue();
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.BrowserSslProblemInfo ProblemInfo
        {
            get
            {
                // The get builds a new BrowserSslProblemInfo on this wrapper's m_holder and this
                // record's pointer, so each read returns a distinct object.
                bl.balloons.BrowserSslProblemBalloon* pInstance_ = ((bl.balloons.BrowserSslProblemBalloon*)GetNativeValue());
                global::NorveVia.Platform.NativeInterop.Eka.Bl.BrowserSslProblemInfo _problemInfo = new global::NorveVia.Platform.NativeInterop.Eka.Bl.BrowserSslProblemInfo(this.m_holder, ((void*)(pInstance_)));
                GC.KeepAlive(this);
                return _problemInfo;
            }

            set
            {
                // value.NativeValue is read before any native call, so a null value throws at this
                // point and nothing is written. Module1.qjz then receives this record's pointer
                // first and the value's pointer second.
                void* pLocalValue_ = value.NativeValue;
                Module1.qjz(((bl.BrowserSslProblemInfo*)(GetNativeValue())), ((bl.BrowserSslProblemInfo*)(pLocalValue_)));
                // value is kept alive as well, because only its raw pointer reached native code.
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            global::NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.BrowserSslProblemBalloon nativeobj = (obj as global::NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.BrowserSslProblemBalloon);
            if ((nativeobj == null))
            {
                return false;
            }
            // The result rests wholly on BrowserSslProblemInfo.Equals, which compares ProblemId,
            // ProblemType, BrowserName, BrowserImagePath and Profile.
            bool result = this.ProblemInfo.Equals(nativeobj.ProblemInfo);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }

    }
}
