/*
 * Defines an asynchronous file-information request. The requester takes a file path and a
 * callback, and that callback receives either the file info or an integer error code, keyed by
 * file name. Cancel identifies the request by the callback object rather than by the path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksn.Facade.Hips
	{
		[InterfaceAttribute(Id = 3815066579u)]
		public interface IAsyncFileInfoRequester: IUnknownInterface, IDisposable
		{
			ResultCode GetFileInfoByNameAsync(string filepath, NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips.IFileInfoCallback callback);
			[return:MarshalAs(UnmanagedType.U1)]
			bool Cancel(NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips.IFileInfoCallback callback);
		}
		[InterfaceAttribute(Id = 2219448823u)]
		public interface IFileInfoCallback: IUnknownInterface
		{
			[return:MarshalAs(UnmanagedType.U1)]
			bool OnFileInfoReceived(string fileName, FileInfo fileInfo);
			[return:MarshalAs(UnmanagedType.U1)]
			bool OnFileInfoFailed(string fileName, int errorCode);
		}
	
		#pragma warning disable 169, 414
		[StructLayoutAttribute(LayoutKind.Sequential, Size = 24)]
		[NativeCppClassAttribute]
		struct FileInfoCallbackStub
		{
			private long agkq;
		}

		#pragma warning restore 169, 414
	}
}
