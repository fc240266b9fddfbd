/*
 * Maps eka result codes to bool and to ResultCode and back, and detects errors in one facility.
 * Every incoming code goes to RemotingErrorPolicy first.
 */
using eka.types;

namespace NorveVia.Platform.NativeInterop.Eka
{
  public class ResultConverter
  {
    public static bool ConvertResultToBool(System.Int32 result)
    {
      Details.RemotingErrorPolicy.ProcessEkaError(result);

      // This code counts as false rather than an error, while -2147483578 becomes an
      // ArgumentException.
      if (result == -2147483572)
        return false;

      if (result == -2147483578)
        throw new System.ArgumentException();

      if (eka.Globals.EKA_FAILED(result))
      {
        string errorInfo = GetErrorInfo(result);
        throw new System.Exception(string.Format("Eka error 0x{0:X}: {1}.", result, errorInfo));
      }

      // Only 0 returns true; any other code that does not fail returns false.
      return result == 0 ? true : false;
    }

    public static ResultCode ConvertResultToEnum(System.Int32 result)
    {
      Details.RemotingErrorPolicy.ProcessEkaError(result);
      return (ResultCode)result;
    }

    public static int ConvertEnumToResult(ResultCode code)
    {
      // eImportPartiallySucceded maps to -2147483573; every other value converts to its own
      // integer.
      return
        code == ResultCode.eImportPartiallySucceded
          ? -2147483573
          : (int)code;
    }

    public static bool IsNetworkProblem(int result)
    {
      return eka.Globals.EKA_GET_RESULT_FACILITY(result) == 8193;
    }

    private static string GetErrorInfo(int error)
    {
      Details.RemotingErrorPolicy.ProcessEkaError(error);
      if (error == -2147483549)
        return "Service in pending shutdown";

      // Values without a name in ResultCode print as their number.
      return ((ResultCode)error).ToString();
    }
  }
}
