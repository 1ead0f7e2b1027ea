/*
 * Small instance helpers callable from PowerBuilder: integer addition, concatenation, plain and
 * regex replacement, a 1-based array search, a by-reference write and the Downloads folder path.
 * The properties m_iTest and m_strTest are plain storage that none of the methods use.
 */
using System;
using System.Text.RegularExpressions;

namespace briletro.cs_tools
{
	public class Stringtools
	{
		public int m_iTest { get; set; }
		public string m_strTest { get; set; }
		public int Add(int iFirst, int iSecond)
		{
			return iFirst + iSecond;
		}
		public string StringCat(string strFirst, string strSecond)
		{
			return strFirst + strSecond;
		}
		
		public string Replacestring(string strsource, string strold, string strnew)
		{
			// Einfache Suche, keine RegExp
			return strsource.Replace(strold, strnew);
		}
		
		public string Replacestring(string strsource, string strold, string strnew, bool casesensitive)
        {
			// Einfache Suche, keine RegExp
            if (casesensitive) {
				return strsource.Replace(strold, strnew);
			} else {
                return strsource.Replace(strold, strnew, StringComparison.OrdinalIgnoreCase);
			}
		}
		
		/// <summary>
		/// Regex.Replace treats strold as a pattern and strnew as a replacement template, so "$1"
		/// inserts group 1. This overload ignores case; replaceregex_CS does not.
		/// </summary>
		public string Replaceregex(string strsource, string strold, string strnew)
		{
			// Regex ist vermutlich langsamer, bietet aber erweiterte Optionen
			return System.Text.RegularExpressions.Regex.Replace(strsource, strold, strnew, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
		}
		
		public string replaceregex_CS(string strsource, string strold, string strnew)
		{
			// Regex ist vermutlich langsamer, bietet aber erweiterte Optionen
			return System.Text.RegularExpressions.Regex.Replace(strsource, strold, strnew);
		}
		
		
		public void TestByteArray(
			byte[] bArray
		)
		{
			int i = 0;
			while (i < bArray.Length)
			{
				i = i + 1;
			}
		}


		/// <summary>
		/// Array.IndexOf returns -1 when the value is absent, so 0 means not found and 1 means the
		/// first element.
		/// </summary>
		public int FindArrayPos(
			int[] iarray,
			int value
		)
		{
			int index = Array.IndexOf(iarray, value);
			return index + 1;
		}


		/// <summary>
		/// Writes through ref, so the caller's variable becomes 1.
		/// </summary>
		public void TestReference(
			ref int iTest
		)
		{
			iTest = 1;
		}


		/// <summary>
		/// Combines the user profile path with "Downloads" without checking that the folder exists.
		/// </summary>
		public string GetDownloadFolder()
		{
			return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
		}
	}
}
