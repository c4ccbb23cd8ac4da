/*
 * Splits text on separators that fall outside quotes, and trims one character from each end of a
 * string.
 */
using System.Collections.Generic;

namespace VkontakteMusic.Parsers
{
	public class TextParseTools
	{
		public static string[] Split(string text, string[] separators, string quote, bool ignoreCase)
		{
			var result = new List<string>();
			bool inQuote = false;
			int start = 0;
			for (int i = 0; i < text.Length; i++)
			{
				// Each quote flips the state, so separators between a pair of quotes stay inside
				// the piece; for example, 'E,/F' stays one field.
				if (string.Compare(text, i, quote, 0, quote.Length, ignoreCase) == 0)
					inQuote = !inQuote;
				foreach (string separator in separators)
				{
					if (inQuote || string.Compare(text, i, separator, 0, separator.Length, ignoreCase) != 0)
						continue;
					result.Add(text.Substring(start, i - start));
					start = i + separator.Length;
				}
			}
			result.Add(text.Substring(start));
			return result.ToArray();
		}

		public static string RemoveStartEndChars(string text)
		{
			return text.Length < 2 ? text : text.Substring(1, text.Length - 2);
		}
	}
}
