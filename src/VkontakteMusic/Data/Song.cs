/*
 * Extracts songs from a page that holds them as a bracketed list of single-quoted values between
 * the first "[[" and the next "]]", and skips any block with fewer than nine comma-separated
 * fields.
 */
using System.Collections.Generic;
using VkontakteMusic.Parsers;
using System.Web;

namespace VkontakteMusic.Data
{
	public class Song
	{
		public string Name;
		public string Url;
		public int AlbumID;

		public static List<Song> ParseSongsPost(string page)
		{
			var result = new List<Song>();

			int startIndex = page.IndexOf("[[");
			if (startIndex == -1)
				return result;
			startIndex += 2;
			int endIndex = page.IndexOf("]]", startIndex);
			if (endIndex == -1)
				return result;

			string flat = page.Substring(startIndex, endIndex - startIndex);

			// Splitting on brackets outside quotes also gives the bare "," between "],[" as a
			// block, which has two fields and is skipped.
			foreach (string block in TextParseTools.Split(flat, new string[] { "[", "]" }, "'", false))
			{
				string[] fields = TextParseTools.Split(block, new string[] { "," }, "'", false);
				if (fields.Length < 9)
					continue;
				var song = new Song();
				song.Url = TextParseTools.RemoveStartEndChars(fields[2]);
				song.Name = HttpUtility.HtmlDecode(TextParseTools.RemoveStartEndChars(fields[5]) + " - " + TextParseTools.RemoveStartEndChars(fields[6]));
				// A blank or non-numeric field leaves AlbumID at 0.
				int.TryParse(TextParseTools.RemoveStartEndChars(fields[8]), out song.AlbumID);
				result.Add(song);
			}

			return result;
		}
	}
}
