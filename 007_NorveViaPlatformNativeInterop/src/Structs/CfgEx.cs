/*
 * Extends the 512-byte Cfg record to 548 bytes by appending three 12-byte members at offsets 512,
 * 524 and 536. Two are strings and the third is a list whose elements are again CfgEx, so entries
 * can nest into a tree.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 1444608u, Size = 548u)]
    public class CfgEx : Cfg
    {
        /// <summary>Task type as string</summary>
        public virtual string type
        {
            get { var result = _Module.ReadString(Holder, 512u, 12u, 0u); System.GC.KeepAlive(this); return result; }
            set { _Module.WriteString(value, Holder, 512u, 12u); System.GC.KeepAlive(this); }
        }

        /// <summary>Task name</summary>
        public virtual string name
        {
            get { var result = _Module.ReadString(Holder, 524u, 12u, 1u); System.GC.KeepAlive(this); return result; }
            set { _Module.WriteString(value, Holder, 524u, 12u); System.GC.KeepAlive(this); }
        }

        public virtual IExtendedList<CfgEx> subItems
        {
            // There is no setter; the list occupies the last 12 bytes of the record, 536 to 547.
            get { var result = _Module.ReadCfgExList(Holder, 536u, 12u, 2u); System.GC.KeepAlive(this); return result; }
        }
    }
}
