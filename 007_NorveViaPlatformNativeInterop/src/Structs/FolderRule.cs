/*
 * Wraps a 24-byte native struct holding a flag at offset 8 and a 12-byte string at 12–24. The
 * constructors either adopt an existing holder, take a subclass's struct id, or start from this
 * class's own id.
 */
namespace NorveVia.Platform.NativeInterop.Structs;

using System;
using System.Runtime.InteropServices;
using static System.GC;

using NorveVia.Platform.NativeInterop.Details;
using static NorveVia.Platform.NativeInterop.PragueDataTransformers;

[NativeStructInfo(Id = 375289477, Size=24)]
public class FolderRule : PragueStruct
{
	internal FolderRule(IStructHolder holder) : base(holder) {}
	protected FolderRule(uint id) : base(id) {}
	public FolderRule() : base(375289477) {}

    public virtual unsafe bool enabled
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
			// Reads the single byte at offset 8 straight from the holder's address, so any nonzero
			// byte is true, although the setter writes 4 bytes.
			var res =  (bool)(*(byte*)((nint)Holder.GetValue() + 8) != 0);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
			SetBoolField((bool)value, Holder, 8, 4);
			KeepAlive(this);
        }
    }
    public virtual string path
    {
        get
        {
			var res =  GetStringField(Holder, 12, 12, 1);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetStringField((string)value, Holder, 12, 12);
			KeepAlive(this);
        }
    }
    
}
