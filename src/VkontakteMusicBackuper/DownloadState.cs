/*
 * Plain public fields reporting a running song download's progress.
 */
namespace VkontakteMusic
{
	public class DownloadState
	{
		public string SongName;

		public int SongPercent;

		public int TotalCount;
		public int index;
	}
}
