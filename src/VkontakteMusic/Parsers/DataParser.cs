/*
 * Parses albums and songs from one page, then gives each album the songs whose AlbumID matches its
 * ID.
 */
using System.Collections.Generic;
using System.Linq;
using VkontakteMusic.Data;

namespace VkontakteMusic.Parsers
{
	public class DataParser
	{
		public static List<Album> ParseAlbumWithSongs(string page)
		{
			var albums = Album.ParseAlbumsPost(page);
			var songs = Song.ParseSongsPost(page);
			// Songs with AlbumID 0 are collected here.
			albums.Add(new Album { Name = "Unsorted", ID = 0 });
			foreach (var album in albums)
			{
				album.Songs = (from song in songs where song.AlbumID == album.ID select song).ToList();
			}
			return albums;
		}
	}
}
