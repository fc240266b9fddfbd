namespace eka
{
	/// <summary>
	/// The result-code macros of the native headers that the interop's converters call: a result
	/// fails when its top (severity) bit is set, and its facility is the field above the low 16 bits.
	/// </summary>
	public static class Globals
	{
		public static bool EKA_FAILED(int result)
		{
			return result < 0;
		}

		public static int EKA_GET_RESULT_FACILITY(int result)
		{
			return (result >> 16) & 0x7FFF;
		}
	}
}
