/*
 * Wraps one private .NET StringBuilder so that PowerBuilder code can append, insert, replace,
 * remove and read text, with insert and remove positions given 1-based.
 */
using System.Text;


namespace briletro.cs_tools
{
	public class PBStringBuilder
	{
		private StringBuilder _sb;

		public PBStringBuilder()
		{
			_sb = new StringBuilder();
		}

		public PBStringBuilder(string initialValue)
		{
			_sb = new StringBuilder(initialValue);
		}

		public void Append(string value)
		{
			_sb.Append(value);
		}

		public void AppendLine(string value)
		{
			_sb.AppendLine(value);
		}

		/// <summary>
		/// Position 1 inserts before the first character; the long is cast to int, so the position
		/// must fit an int and lie between 1 and Length()+1.
		/// </summary>
		public void Insert(long position, string value)
		{
			// PowerBuilder verwendet 1-basierte Indizes, .NET 0-basierte
			_sb.Insert((int)(position - 1), value);
		}

		public void Replace(string oldValue, string newValue)
		{
			_sb.Replace(oldValue, newValue);
		}

		/// <summary>
		/// Example: on "abcdef", position 3 and length 2 remove "cd", leaving "abef".
		/// </summary>
		public void Remove(long position, long length)
		{
			// PowerBuilder verwendet 1-basierte Indizes, .NET 0-basierte
			_sb.Remove((int)(position - 1), (int)length);
		}

		public long Length()
		{
			return _sb.Length;
		}

		public void Clear()
		{
			_sb.Clear();
		}

		public string ToString()
		{
			return _sb.ToString();
		}
	}
}
