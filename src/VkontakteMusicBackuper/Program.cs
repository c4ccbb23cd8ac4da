/*
 * Parses the page file named by the first argument into albums and downloads each song, one at a
 * time, into a folder named after its album, printing progress after each file.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using VkontakteMusic.Parsers;

namespace VkontakteMusic
{
	public class Program : SynchronizationContext
	{
		/// <summary>
		/// Runs callbacks at once, so WebClient progress events still fire while Main blocks on
		/// Wait().
		/// </summary>
		public override void Post(SendOrPostCallback d, object state)
		{
			d(state);
		}

		public static void Main(string[] args)
		{
			SetSynchronizationContext(new Program());
			var albums = DataParser.ParseAlbumWithSongs(File.ReadAllText(args[0]));
			var state = new DownloadState();
			foreach (var album in albums)
				state.TotalCount += album.Songs.Count;
			var client = new WebClient();
			client.DownloadProgressChanged += (sender, e) => state.SongPercent = e.ProgressPercentage;
			foreach (var album in albums)
			{
				Directory.CreateDirectory(album.Name);
				foreach (var song in album.Songs)
				{
					state.index++;
					state.SongName = song.Name;
					// Splitting and rejoining turns invalid filename characters into underscores;
					// for example, "E,/F" gives "E,_F" where '/' is invalid.
					client.DownloadFileTaskAsync(song.Url, album.Name + "/" + string.Join("_", song.Name.Split(Path.GetInvalidFileNameChars())) + ".mp3").Wait();
					Console.WriteLine($"{state.index}/{state.TotalCount} {state.SongName} {state.SongPercent}%");
				}
			}
		}
	}
}
