/*
 * Returns the paths of files directly in one directory, excluding subdirectories.
 */
using System.IO;

namespace briletro.cs_tools
{
	public class Filefunctions
	{
		public static string[] DirList(string dir)
		{
			return Directory.GetFiles(dir, "*.*");
		}
	}
}
