/*
 * Holds an album's ID, name and songs, and parses albums out of page text by cutting out the
 * albums object, splitting it into braced blocks and then each block into fields.
 */
using System;
using System.Collections.Generic;
using VkontakteMusic.Parsers;
using System.Web;

namespace VkontakteMusic.Data
{
	public class Album
	{
		private List<Song> songs;
		private int id;

		public int ID
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}
		private string name;

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public List<Song> Songs
		{
			get
			{
				// Created on first read, so callers get an empty list rather than null.
				if (songs == null)
					songs = new List<Song>();
				return songs;
			}
			set
			{
				songs = value;
			}
		}

		public override string ToString()
		{
			return Name;
		}

		public static List<Album> ParseAlbumsPost(string page)
		{
			var result = new List<Album>();

			string startStr = "albums\":{";
			int startIndex = page.IndexOf(startStr);
			if (startIndex == -1)
				return result;
			startIndex += startStr.Length;
			// The albums object is taken to end at the first double closing brace after its start.
			int endIndex = page.IndexOf("}}", startIndex + 1);
			if (endIndex == -1)
				return result;

			string flat = page.Substring(startIndex, endIndex - startIndex);


			foreach (string block in TextParseTools.Split(flat, new string[] { "{", "}" }, "\"", false))
			{
				string[] fields = TextParseTools.Split(block, new string[] { ",", ":" }, "\"", false);
				// Fields alternate key and value, so index 1 is read as the ID and index 3 as the
				// name, and blocks with fewer than four fields are skipped.
				if (fields.Length <= 3)
					continue;
				var album = new Album();
				int iValue;
				if (!int.TryParse(TextParseTools.RemoveStartEndChars(fields[1]), out iValue))
					continue;
				album.ID = iValue;
				album.Name = HttpUtility.HtmlDecode(TextParseTools.RemoveStartEndChars(fields[3]));
				
				result.Add(album);
			}

			return result;
		}

	}
}
