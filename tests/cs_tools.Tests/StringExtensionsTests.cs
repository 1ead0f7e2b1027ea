/*
 * Exercises the instance StringExtensions class and the static StringExtensions_org class side by
 * side. The instance class keeps a last error: a failing call returns null or -1 and sets it, and
 * a later successful call clears it. The org forms of Split trim pieces and drop empty ones unless
 * flags say otherwise.
 */
using System;
using briletro.cs_tools;
using Xunit;

namespace briletro.Tests
{
	public class StringExtensionsTests
	{
		private StringExtensions _ext = new StringExtensions();

		[Fact]
		public void FindLastAndLastPos_AreOneBasedAndZeroWhenAbsent()
		{
			// The last "bc" starts at zero-based index 4, so the one-based result is 5; an absent
			// substring gives 0.
			Assert.Equal(5, _ext.FindLast("abcabc", "bc"));
			Assert.Equal(0, _ext.FindLast("abcabc", "x"));
			Assert.Equal(5, StringExtensions_org.LastPos("abcabc", "bc"));
			Assert.Equal(0, StringExtensions_org.LastPos("abcabc", "x"));
		}

		[Fact]
		public void Replace_FormsFollowTheirCaseRules()
		{
			// Without a flag, Replace is case-sensitive, so only the two lowercase b's in "bBb"
			// change.
			Assert.Equal("xBx", _ext.Replace("bBb", "b", "x"));
			Assert.Equal("xBx", _ext.Replace_CaseSensitive("bBb", "b", "x"));
			Assert.Equal("xBx", _ext.Replace("bBb", "b", "x", false));
			// A true flag ignores case, so the uppercase B is replaced as well.
			Assert.Equal("xxx", _ext.Replace("bBb", "b", "x", true));
			Assert.Equal("xxx", _ext.Replace_IgnoreCase("bBb", "b", "x"));
			Assert.Equal("xBx", StringExtensions_org.Replace("bBb", "b", "x"));
			Assert.Equal("xBx", StringExtensions_org.Replace_CaseSensitive("bBb", "b", "x"));
			Assert.Equal("xBx", StringExtensions_org.Replace("bBb", "b", "x", false));
			Assert.Equal("xxx", StringExtensions_org.Replace("bBb", "b", "x", true));
			Assert.Equal("xxx", StringExtensions_org.Replace_IgnoreCase("bBb", "b", "x"));
		}

		[Fact]
		public void Replace_PairsApplyInOrder_UnequalOrNullPairsGiveNull()
		{
			// Pairs apply in sequence, each on the previous result: "a" becomes "b", then that "b"
			// becomes "c".
			Assert.Equal("c", _ext.Replace("a", new[] { "a", "b" }, new[] { "b", "c" }, false));
			// With case ignored, "aA" becomes "bb" in the first pass, then "cc" in the second.
			Assert.Equal("cc", _ext.Replace("aA", new[] { "a", "b" }, new[] { "b", "c" }, true));
			// Arrays of unequal length, or a null entry, give null and set the last error rather
			// than throwing.
			Assert.Null(_ext.Replace("a", new[] { "a", "b" }, new[] { "b" }, false));
			Assert.NotNull(_ext.GetLastError());
			Assert.Null(_ext.Replace("a", new[] { "a", null }, new[] { "b", "c" }, false));
			Assert.NotNull(_ext.GetLastError());
		}

		[Fact]
		public void Split_FlagsTrimAndRemove_OrgFormsWithoutFlagsAlwaysDo()
		{
			// With both flags false, the pieces keep their spaces and the blank piece between the
			// commas stays.
			_ext.Split(" a , ,b", ",", false, false, out string[] result);
			Assert.Equal(new[] { " a ", " ", "b" }, result);
			// Trimming turns " " into "", and removal then drops it, leaving two pieces.
			_ext.Split(" a , ,b", ",", true, true, out result);
			Assert.Equal(new[] { "a", "b" }, result);
			_ext.Split("a;b,c", new[] { ";", "," }, false, false, out result);
			Assert.Equal(new[] { "a", "b", "c" }, result);
			// A count of 2 stops splitting after the first separator, so the rest stays joined as
			// "b,c".
			_ext.Split("a,b,c", ",", 2, false, false, out result);
			Assert.Equal(new[] { "a", "b,c" }, result);
			// With no flags, the org form both trims and removes empty pieces.
			StringExtensions_org.Split(" a , ,b", ",", out result);
			Assert.Equal(new[] { "a", "b" }, result);
			StringExtensions_org.Split(" a ;,b", new[] { ";", "," }, out result);
			Assert.Equal(new[] { "a", "b" }, result);
			StringExtensions_org.Split("a,b,c", ",", 2, out result);
			Assert.Equal(new[] { "a", "b,c" }, result);
			// Trim without removal keeps the empty piece after the trailing comma.
			StringExtensions_org.Split(" a ,", ",", true, false, out result);
			Assert.Equal(new[] { "a", "" }, result);
			StringExtensions_org.Split("a;,b", new[] { ";", "," }, false, true, out result);
			Assert.Equal(new[] { "a", "b" }, result);
			StringExtensions_org.Split("a,b,c", ",", 2, false, false, out result);
			Assert.Equal(new[] { "a", "b,c" }, result);
		}

		[Fact]
		public void CountOccurrences_CountsNonOverlapping()
		{
			// Counting does not overlap: "aaaa" holds "aa" twice, not three times.
			Assert.Equal(2, _ext.CountOccurrences("aaaa", "aa", true));
			// A true third argument makes the count case-sensitive, so "AB" is not counted.
			Assert.Equal(1, _ext.CountOccurrences("abAB", "ab", true));
			Assert.Equal(2, _ext.CountOccurrences("abAB", "ab", false));
			Assert.Equal(0, _ext.CountOccurrences("", "ab", true));
		}

		[Fact]
		public void JoinAndBuild_PutSeparatorsBetweenAndLinesAfter()
		{
			// A null element joins as an empty string, giving two adjacent separators.
			Assert.Equal("a,,b", _ext.Join(",", new[] { "a", null, "b" }));
			Assert.Equal("a,b", StringExtensions_org.Join(",", new[] { "a", "b" }));
			_ext.BuildString(new[] { "a", "b" }, "-", out string result);
			Assert.Equal("a-b", result);
			// A null separator joins the parts with nothing between them.
			_ext.BuildString(new[] { "a", "b" }, null, out result);
			Assert.Equal("ab", result);
			// Each line, including the last, is followed by Environment.NewLine.
			_ext.BuildStringLines(new[] { "a", "b" }, out result);
			Assert.Equal("a" + Environment.NewLine + "b" + Environment.NewLine, result);
		}

		[Fact]
		public void Match_InvalidPatternGivesFalseWithError()
		{
			Assert.True(_ext.Match("abc", "b.", out string error));
			Assert.Null(error);
			// An invalid pattern returns false rather than throwing, and the same message goes to
			// the out parameter and to the last error.
			Assert.False(_ext.Match("abc", "(", out error));
			Assert.NotNull(error);
			Assert.Equal(error, _ext.GetLastError());
			Assert.True(StringExtensions_org.Match("abc", "b.", out error));
			Assert.False(StringExtensions_org.Match("abc", "(", out error));
			Assert.NotNull(error);
		}

		[Fact]
		public void LastError_SetOnNullInput_ClearedByNextCallAndClearError()
		{
			// A null source returns -1 and sets the error, unlike an absent match, which returns
			// 0.
			Assert.Equal(-1, _ext.FindLast(null, "a"));
			Assert.NotNull(_ext.GetLastError());
			// A successful call clears the error left by the previous call.
			Assert.Equal(0, _ext.FindLast("b", "a"));
			Assert.Null(_ext.GetLastError());
			Assert.Null(_ext.Replace(null, "a", "b"));
			Assert.NotNull(_ext.GetLastError());
			_ext.ClearError();
			Assert.Null(_ext.GetLastError());
			Assert.Equal(-1, _ext.CountOccurrences("a", null, true));
			_ext.Split(null, ",", true, true, out string[] result);
			Assert.Null(result);
			Assert.NotNull(_ext.GetLastError());
		}
	}
}
