/*
 * Tests the string and file helpers that the host calls. PBStringBuilder takes one-based positions
 * and throws outside them. Stringtools replaces text literally, or by regex with or without case,
 * and also has sample methods for passing ints, strings, arrays and ref arguments.
 * GetDownloadFolder and Filefunctions.DirList are checked against the real user profile and a
 * temporary folder.
 */
using System;
using System.IO;
using briletro.cs_tools;
using briletro.test;
using Xunit;

namespace briletro.Tests
{
	public class StringtoolsTests
	{
		[Fact]
		public void PBStringBuilder_UsesOneBasedPositions()
		{
			// Trace: "bd", insert at 1 gives "abd", at 3 "abcd", at 5 "abcde", append gives
			// "abcdefx", replace gives "abcdefg", and removing three characters from position 2
			// drops "bcd".
			PBStringBuilder sb = new PBStringBuilder("bd");
			sb.Insert(1, "a");
			sb.Insert(3, "c");
			sb.Insert(sb.Length() + 1, "e");
			sb.Append("fx");
			sb.Replace("x", "g");
			sb.Remove(2, 3);
			Assert.Equal("aefg", sb.ToString());
			sb.AppendLine("h");
			// "aefg" plus "h" is five characters, followed by the platform's newline.
			Assert.Equal(5 + Environment.NewLine.Length, sb.Length());
			sb.Clear();
			Assert.Equal("", sb.ToString());
		}

		/// <summary>
		/// For "ab", valid insert positions run from 1 to Length + 1, which is 3, so 0 and 4 are
		/// both outside.
		/// </summary>
		[Theory]
		[InlineData(0)]
		[InlineData(4)]
		public void PBStringBuilder_InsertOutsideRangeThrows(long position)
		{
			PBStringBuilder sb = new PBStringBuilder("ab");
			Assert.Throws<ArgumentOutOfRangeException>(() => sb.Insert(position, "x"));
		}

		[Fact]
		public void Replacestring_ReplacesPlainText()
		{
			Stringtools tools = new Stringtools();
			// The dot is matched literally, not as a regex wildcard.
			Assert.Equal("a-B-b", tools.Replacestring("a.B.b", ".", "-"));
			// A true fourth argument is case-sensitive, so the uppercase B stays; false replaces
			// all three.
			Assert.Equal("aXBX", tools.Replacestring("abBb", "b", "X", true));
			Assert.Equal("aXXX", tools.Replacestring("abBb", "b", "X", false));
			Assert.Equal("x-y", StringExtensionsTest.ReplaceTest("x+y", "+", "-"));
		}

		[Fact]
		public void Replaceregex_IgnoresCaseAndSubstitutes_replaceregex_CS_DoesNot()
		{
			Stringtools tools = new Stringtools();
			// Replaceregex ignores case, so "ID:" matches and $1 brings in the captured digit.
			Assert.Equal("id=7", tools.Replaceregex("ID:7", @"id:(\d)", "id=$1"));
			// The case-sensitive form finds no match and returns the input unchanged.
			Assert.Equal("ID:7", tools.replaceregex_CS("ID:7", @"id:(\d)", "id=$1"));
			Assert.Equal("id=7", tools.replaceregex_CS("id:7", @"id:(\d)", "id=$1"));
		}

		[Fact]
		public void InteropSamples_ReturnWhatTheHostExpects()
		{
			Stringtools tools = new Stringtools();
			tools.m_iTest = 3;
			tools.m_strTest = "s";
			Assert.Equal(5, tools.Add(2, tools.m_iTest));
			Assert.Equal("ab", tools.StringCat("a", "b"));
			tools.TestByteArray(new byte[] { 1, 2 });
			// Positions are one-based, and 0 means the value is absent.
			Assert.Equal(2, tools.FindArrayPos(new[] { 4, 5 }, 5));
			Assert.Equal(0, tools.FindArrayPos(new[] { 4, 5 }, 6));
			int iRef = 0;
			tools.TestReference(ref iRef);
			Assert.Equal(1, iRef);
		}

		[Fact]
		public void GetDownloadFolder_IsDownloadsInUserProfile()
		{
			string strFolder = new Stringtools().GetDownloadFolder();
			Assert.NotEmpty(strFolder);
			Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), Path.GetDirectoryName(strFolder));
			Assert.Equal("Downloads", Path.GetFileName(strFolder));
		}

		[Fact]
		public void DirList_ListsFilesDirectlyInFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Path.Combine(dir, "sub"));
			File.WriteAllText(Path.Combine(dir, "a.txt"), "");
			File.WriteAllText(Path.Combine(dir, "b"), "");
			File.WriteAllText(Path.Combine(dir, "sub", "c.txt"), "");
			try
			{
				// Only files directly in the folder come back, as full paths, so the subfolder and
				// its c.txt are left out.
				string[] files = Filefunctions.DirList(dir);
				// Sorting makes the comparison independent of the order the file system lists them
				// in.
				Array.Sort(files);
				Assert.Equal(new[] { Path.Combine(dir, "a.txt"), Path.Combine(dir, "b") }, files);
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}
	}
}
