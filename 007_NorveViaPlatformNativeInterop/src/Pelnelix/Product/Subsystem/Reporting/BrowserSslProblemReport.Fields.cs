// The field of the browser SSL problem report that its Equals reads and its file does not write. No layout
// gives its place: it is taken as the four-byte number between the Application record (88, 112 bytes, as
// the Eka Application copy reads it) and UserProfile (204), at offset 200 (inferred); no enum of its
// values is given, so it is read as a number.
using System;

namespace NorveVia.Platform.NativeInterop.Pelnelix.Product.Subsystem.Reporting
{
	public partial class BrowserSslProblemReport
	{
		public unsafe uint ProblemType
		{
			get
			{
				uint result = *(uint*)((byte*)this.m_holder.GetValue() + 200);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(uint*)((byte*)this.m_holder.GetValue() + 200) = value;
				GC.KeepAlive(this);
			}
		}
	}
}
