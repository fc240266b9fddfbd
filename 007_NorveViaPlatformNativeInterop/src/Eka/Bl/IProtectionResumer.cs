using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	/// <summary>
	/// Represent interface to resume protection.
	/// </summary>
	[Interface(Id = 3167020848)]
	public interface IProtectionResumer : IUnknownInterface, System.IDisposable
	{
        /// <summary>
        /// <para>Resume protection.</para>
        /// </summary> 
        ///    <returns> @c true if resume protection, @c false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ResumeProtection();

        /// <summary>
        /// <para>Try to resume protection.</para>
        /// </summary> 
        ///    <returns> @c true if resume protection, @c false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool TryResumeProtection();
    }
}
