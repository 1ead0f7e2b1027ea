/*
 * Performs a plain ordinal string.Replace; a null source or pattern throws.
 */
using System;

namespace briletro.test
{
	public class StringExtensionsTest
	{
		public static string ReplaceTest(string source, string pattern, string replace)
		{
			return source.Replace(pattern, replace);
		}
	}
}
