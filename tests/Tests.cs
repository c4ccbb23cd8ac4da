/*
 * Runs Main in a new temporary directory on a page whose song URLs are a local file's path, then
 * checks the downloaded copies.
 */
using System.IO;
using VkontakteMusic;
using Xunit;

public class BackuperTests
{
	[Fact]
	public void BacksUpSongsIntoAlbumFolders()
	{
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		var song = Path.GetFullPath("song");
		File.WriteAllText(song, "sound");
		File.WriteAllText("page", "[[,,'" + song + "',,,'A &amp; B','C',,'1'],[,,'" + song + "',,,'D','E,/F',,'']]\"albums\":{\"1\":{\"id\":\"1\",\"title\":\"R &amp; R\"}}");
		Program.Main(new[] { "page" });
		Assert.Equal("sound", File.ReadAllText("R & R/A & B - C.mp3"));
		// The second song's empty album field parses to 0, and the test expects that song under
		// "Unsorted".
		Assert.Equal("sound", File.ReadAllText("Unsorted/D - E,_F.mp3"));
	}
}
