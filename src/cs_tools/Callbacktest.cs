/*
 * Squares the integer and passes the result as text to a PowerBuilder event through
 * RegisteredObject.TriggerEvent, after a four-second pause; the synchronous variant also returns
 * it after two more seconds.
 */
using System.Threading;
using PowerBuilder;

namespace briletro.cs_tools
{
	public class Callbacktest
	{
		public static string Testcallback(int iValue)
		{
			string strResult = (iValue * iValue).ToString();
			Thread.Sleep(4000);
			PowerBuilder.RegisteredObject.TriggerEvent("w_cs_call_main", "ue_dotnetcallback", strResult);
			Thread.Sleep(2000);
			return strResult;
		}
		public static async void TestcallbackAsync(int iValue)
		{
			string strResult = (iValue * iValue).ToString();
			Thread.Sleep(4000);
			PowerBuilder.RegisteredObject.TriggerEvent("w_cs_call_main", "ue_dotnetcallback", strResult);
		}
	}
}
