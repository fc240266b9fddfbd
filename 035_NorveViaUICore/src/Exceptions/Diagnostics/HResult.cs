/*
 * HRESULT failure codes and sign checks; a negative value has the severity bit set, which marks
 * failure.
 */
namespace NorveVia.UI.Core.Exceptions.Diagnostics
{
	public static class HResult
	{
		public const int OutOfMemory = -2147024882;
		public const int InsuficientMemory = -2147287032;
		/// <summary>
		/// The cast is unchecked because 0x80070020 exceeds int.MaxValue.
		/// </summary>
		public const int SharingViolation = unchecked ( ( int ) 0x80070020 );
		public const int PagingFileTooSmall = -2147023441;
		
		public static bool IsSucceeded(this int hResult) => hResult >= 0;
		
		public static bool IsFailed(int hResult) => hResult < 0;
	}
}
