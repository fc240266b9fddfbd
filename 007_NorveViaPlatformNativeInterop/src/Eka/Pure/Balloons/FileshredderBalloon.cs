/*
 * Wraps a native file shredder balloon record that has no comparable fields. Any two instances are
 * therefore equal. Besides the holder and pointer constructors, a public parameterless constructor
 * creates a new instance.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Pure.Balloons
{
    [NativeStructInfo(Id = 0xE343AF8F)]
    public partial class FileshredderBalloon : EkaStruct, IUnknownStruct
    {
        internal FileshredderBalloon(IStructHolder holder) : base(holder, 0xE343AF8F)
        {
        }

        unsafe internal FileshredderBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 0xE343AF8F)
        {
        }

        unsafe protected FileshredderBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected FileshredderBalloon(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// A new native record, as the file shredder sends it.
        /// </summary>
        public FileshredderBalloon()
        {
        }

        unsafe internal pure.balloons.FileshredderBalloon* ToNativePointer()
        {
            return (pure.balloons.FileshredderBalloon*)GetNativeValue();
        }
		/// <summary>
		/// Returns false for null or a non-FileshredderBalloon argument.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				FileshredderBalloon fileshredderBalloon = obj as FileshredderBalloon;
				if (fileshredderBalloon == null)
				{
					result = false;
				}
				else
				{
					// No field is compared, so any two FileshredderBalloon instances return true.
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					result = true;
				}
			}
			return result;
		}
	}
}
