/*
 * Wraps a 40-byte native record that holds a script string and a numeric script id. Each field is
 * read and written through the shared Holder, not kept in a managed field. The numbers in each
 * call follow the layout: the string slot starts at 16 and spans 16 bytes, and the id starts at 32
 * and spans 4, leaving room up to Size 40.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x9c630200, Size = 40)]
    public class AVZCustomScript : PragueStruct
    {
        internal AVZCustomScript(IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// Lets a subclass such as AVZCustomScriptThreat pass its own id while keeping this class's
        /// field positions.
        /// </summary>
        protected AVZCustomScript(uint id) : base(id)
        {
        }
        public AVZCustomScript() : base(0x9c630200) { }
        public virtual string ScriptBase
        {
            get
            {
                var _val = Holder.GetStr(16, 16, 0);
                // GC.KeepAlive keeps this wrapper reachable until the Holder call has returned, so
                // it can't be collected while the call still uses its holder.
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.RedirectStr(value, 16, 16);
                GC.KeepAlive(this);
            }
        }
        public virtual uint dwScriptID
        {
            get
            {
                var _val = Holder.Get<uint>(32, 4, 1);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.Set(value, 32, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
