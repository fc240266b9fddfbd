/*
 * Defines the three answer states for an agreement and a notification interface that is called
 * with the acceptance fact that changed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Licensing.Agreements
	{
		/// <summary>
		/// NoAnswerYet is 0, so a zero-initialized value reads as unanswered rather than accepted
		/// or rejected.
		/// </summary>
		public enum AcceptanceState: uint
		{
			NoAnswerYet = 0,
			Accepted = 1,
			Rejected = 2
		}

		[InterfaceAttribute(Id = 4291590565u)]
		public interface IAcceptanceFactChangedEvent: IUnknownInterface, IDisposable
		{
			[return:MarshalAs(UnmanagedType.U1)]
			bool OnAcceptanceFactChanged(NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.AcceptanceFact changedFact);
		}
	
		#pragma warning disable 169, 414
		[StructLayoutAttribute(LayoutKind.Sequential, Size = 24)]
		[NativeCppClassAttribute]
		struct AcceptanceFactChangedEventStub
		{
			private long aghd;
		}

		#pragma warning restore 169, 414
	}
}
