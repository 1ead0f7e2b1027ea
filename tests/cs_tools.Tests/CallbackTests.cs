/*
 * Checks that Callbacktest sends the square of its argument, as text, to the handler for
 * w_cs_call_main's ue_dotnetcallback event, which records each value it receives.
 */
using System.Collections.Generic;
using briletro.cs_tools;
using PowerBuilder;
using Xunit;

namespace briletro.Tests
{
	// Both tests wait seconds by design and share the static handler registry.
	public class CallbackTests
	{
		private List<string> _received = new List<string>();

		public CallbackTests()
		{
			// xUnit builds a new instance for each test, and RegisterEvent overwrites the handler
			// under the same key, so each test records into its own empty list.
			RegisteredObject.RegisterEvent("w_cs_call_main", "ue_dotnetcallback", value =>
			{
				_received.Add(value);
				return 1;
			});
		}

		[Fact]
		public void Testcallback_SendsSquareToHostAndReturnsIt()
		{
			Assert.Equal("49", Callbacktest.Testcallback(7));
			Assert.Equal(new[] { "49" }, _received);
		}

		[Fact]
		public void TestcallbackAsync_SendsSquareToHost()
		{
			Callbacktest.TestcallbackAsync(12);
			Assert.Equal(new[] { "144" }, _received);
		}
	}
}
